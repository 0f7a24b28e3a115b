/*
 * Keeps an indicator arrow facing the main camera on the horizontal plane. Each frame it bobs the
 * arrow between its starting local height and 0.4 units below it, using
 * Libreria.MoverObjetoLerpEjeY. When the player enters its trigger, the whole object is destroyed
 * after a set delay.
 */
using UnityEngine;

public class FlechaIndicadora : MonoBehaviour {
	public float posIni;
	public GameObject flechaIndicadora;
	public float timpoDestruir;
	
	public GameObject mainCamara;
	public Vector3 direcionLookAt;
	
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		if(collplayer.gameObject.tag=="Player")
		{
			// The arrow stays visible for timpoDestruir seconds after contact. A delay of 0
			// removes it at the end of the frame.
			Destroy(gameObject, timpoDestruir);
		}
	}
	
	public virtual void Start () {
		mainCamara=GameObject.Find("Main Camera");
		// The bobbing range is fixed from the height set at scene start.
		posIni=flechaIndicadora.transform.localPosition.y;
	}
	
	public virtual void Update () {
		
		// Zeroing the vertical component makes the arrow only turn around the Y axis instead of
		// tilting toward the camera.
		direcionLookAt=new Vector3( mainCamara.transform.position.x-flechaIndicadora.transform.position.x, 0, mainCamara.transform.position.z-flechaIndicadora.transform.position.z);
		Quaternion tempRot = Quaternion.LookRotation(direcionLookAt);
		flechaIndicadora.transform.rotation = tempRot;
		
		Libreria.MoverObjetoLerpEjeY(flechaIndicadora, posIni, posIni-0.4f, 0.5f);
	}
}
