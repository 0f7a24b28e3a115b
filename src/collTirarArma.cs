/*
 * When the player enters this trigger, control passes to a scripted scene. Camera following,
 * camera rotation, movement, the joystick and the special-moves button are switched off. Then the
 * interface, camera, black bars, thrown weapon and throwing character each play their animation.
 * The trigger object destroys itself afterwards, so the scene starts only once.
 */
using UnityEngine;

public class collTirarArma : MonoBehaviour {

	public GameObject personajeTirarArma;
	public GameObject armaPersonajeTirarArma;

		// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter (Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player") {
			CamaraPersonaje.perseguirPersonaje=false;
			Jugabilidad.palancaJoystick.enabled=false;
			Jugabilidad.baseJoystick.enabled=false;
			cargarTutorial.activarRotarCamara=false;
			Jugabilidad.moverPersonaje=false;
			Jugabilidad.botonMovimientosEspeciales.image.enabled=false;
			//-------------Abrir Franjas-----------------------------

			Jugabilidad.canvasInterfazPersonaje.animation.Play ("Recoger Interfaz");
			Jugabilidad.camaraPersonaje.animation.Play("Mirar al Personaje que tira el arma");
			armaPersonajeTirarArma.animation.Play("Parabola Arma");
			Jugabilidad.franjaNegra1.animation.Play("Animacion Franja Negra 1 Abrir");
			Jugabilidad.franjaNegra2.animation.Play("Animacion Franja Negra 2 Abrir");
			personajeTirarArma.animation.Play("Arrojar Arma");
			Destroy (gameObject);

		}

	}// fin triger enter
	
}
