/*
 * While the static perseguirPersonaje flag is true, each frame eases the camera toward standardPos
 * and turns it to face lookAt; Start sets that flag.
 */
using UnityEngine;

[System.Serializable]
public class movimientoSuaveCamaraconlerp : MonoBehaviour {
		private float suavidad = 2;
		private float suavidadMirar = 5f;
		public Transform standardPos;
		public GameObject lookAt;
		private float velocidadCamara = 10;
	    public GUITexture botonCamara;
		[System.NonSerialized]
		public static bool perseguirPersonaje;
		public bool tocaBotonCamara;
		public Vector3 posicionLerpLookAt = new Vector3(0.0f,1.2f,1.5f);
		public GameObject cabeza;
	
		virtual public void CamaraJugadorSuave(){
		
		
			// Covers Time.deltaTime*2 of the remaining gap per frame, about 3.3% at 60 fps, so
			// motion slows near the target.
			transform.position = Vector3.Lerp(transform.position, standardPos.position, Time.deltaTime * suavidad);
		}
		virtual public void Start () {
		
			perseguirPersonaje=true;
	
		}
	
	   virtual public void Update () {
		
			if(perseguirPersonaje==true)
			{	
				CamaraJugadorSuave();
				
			    transform.LookAt (lookAt.transform);
			
			}
	
			
		}
}
