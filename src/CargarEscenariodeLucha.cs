using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable] public class CargarEscenariodeLucha : MonoBehaviour {

#region VARIABLES

	//Posicionarme a la derecha absoluta de la puerta, como si me colocara justo delante de ella, podre cargar el escenario de lucha	
	public GameObject cortina;
	public bool dentroPuerta;
	public GUITexture botonAccion;
	public bool haPulsadoEnBotonAccion;
#endregion

#region TRIGGER
/// <summary>
/// This fires on every physics step while the player stays inside. OnTriggerExit clears both flags.
/// </summary>
void OnTriggerStay(Collider collplayer){
	
	if(collplayer.gameObject.tag == "Player"){			
		dentroPuerta = true;
		Jugabilidad.enAlgunCollider = true;
	}
}
void OnTriggerExit(Collider collplayer){
	
	if(collplayer.gameObject.tag == "Player"){
		Jugabilidad.enAlgunCollider = false;
		dentroPuerta = false;
	}
}

#endregion


public virtual IEnumerator SiguienteEscena(){

	cortina.animation.Play("Transiciones entre escenas Cerrar");
	yield return new WaitForSeconds(3.0f);
	// Build index 4 loads after the three-second curtain animation.
	Application.LoadLevel(4);
}

#region START
void Start () {
		
}
#endregion

#region UPDATE
	
void Update () {

	if(dentroPuerta){
		//Transformar el raton en dedos en uno. 
		foreach (Touch touch in Input.touches) {

			// A load needs a touch that began on the button and ended on it while the game is not
			// paused.
			if(touch.phase == TouchPhase.Began && botonAccion.HitTest(touch.position)){
				haPulsadoEnBotonAccion = true;
			}
			if(touch.phase == TouchPhase.Ended && botonAccion.HitTest(touch.position) && haPulsadoEnBotonAccion == true && menuPausa.enPausa == false){
				StartCoroutine(SiguienteEscena());
			}	
		}					
	}
}

#endregion

#region MAIN
void Main () {
		
}
#endregion

}
