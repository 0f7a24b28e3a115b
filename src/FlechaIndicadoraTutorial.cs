/*
 * Tutorial version of the indicator arrow. It turns toward the camera and bobs exactly like
 * FlechaIndicadora. Unlike that arrow, it removes itself at once when the player touches it under
 * any of these conditions: the player is inside the tutorial action zone, the scene is "Escenario
 * de Combate Tutorial", or the character's MovimientoEnAccion animation flag is set. primeraVez is
 * true from Start until one of these removals happens.
 */
using UnityEngine;

public class FlechaIndicadoraTutorial : MonoBehaviour {
	public float posIni;
	public GameObject flechaIndicadora;
	public float timpoDestruir;
	
	public GameObject mainCamara;
	public Vector3 direcionLookAt;
	
	public bool primeraVez;
	
	public virtual void OnTriggerEnter(Collider collplayer)
	{
				
		// Entering while collTutoAccion.estaEnCollTutoAccion is already true removes the arrow
		// immediately, with no delay.
		if(collplayer.gameObject.tag=="Player" && collTutoAccion.estaEnCollTutoAccion==true)
		{
			Destroy(gameObject);
			primeraVez=false;
		}
		
		// In the combat tutorial scene any player contact is enough, whatever the other flags.
		if(collplayer.gameObject.tag=="Player" && Application.loadedLevelName=="Escenario de Combate Tutorial")
		{
			Destroy(gameObject);
			primeraVez=false;
		}
	}
	
	/// <summary>
	/// Checked every physics step while the player stays inside. The arrow also goes if the player
	/// performs the action, or if the tutorial action flag turns true after entry.
	/// </summary>
	public virtual void OnTriggerStay(Collider collplayer)
	{
		
		if(collplayer.gameObject.tag=="Player" && Jugabilidad.animPersonaje.GetBool("MovimientoEnAccion")==true)
		{
			Destroy(gameObject);
			primeraVez=false;
		}
		
		if(collplayer.gameObject.tag=="Player" && collTutoAccion.estaEnCollTutoAccion==true)
		{
			Destroy(gameObject);
			primeraVez=false;
		}
	}
	
	public virtual void Start () {
		mainCamara=GameObject.Find("Main Camera");
		posIni=flechaIndicadora.transform.localPosition.y;
		primeraVez=true;
	}
	
	public virtual void Update () {
		
		direcionLookAt=new Vector3( mainCamara.transform.position.x-flechaIndicadora.transform.position.x, 0, mainCamara.transform.position.z-flechaIndicadora.transform.position.z);
		Quaternion tempRot = Quaternion.LookRotation(direcionLookAt);
		flechaIndicadora.transform.rotation = tempRot;
		
		// Same bobbing as FlechaIndicadora: from the start height down to 0.4 units below it.
		Libreria.MoverObjetoLerpEjeY(flechaIndicadora, posIni, posIni-0.4f, 0.5f);
	}
}
