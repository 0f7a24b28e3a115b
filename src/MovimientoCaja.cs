/*
 * Slides a box back and forth along local X and counts player touches in a static counter shared
 * by every box, going no higher than 4. A touch plays the character's hit animation, shows the
 * count in the chosen language, turns off the trigger and removes this component after 0.2 s.
 * Before that removal, Update plays the touch animation on a following frame.
 */
using UnityEngine;

[System.Serializable]
public class MovimientoCaja : MonoBehaviour {
	public static int contCajaTocadas;
	public float distanciaCaja;
	public float tiempo;
	public float posIniX;
	public bool animarNumeroCajasTocadas;
	public GameObject numeroCajasTocadas;
	
	void Start() {
		contCajaTocadas = 0;
		posIniX = transform.localPosition.x;
	}
	
	void OnTriggerEnter(Collider collPlayer) {
		if(collPlayer.gameObject.tag == "Player" && contCajaTocadas < 4) {
			contCajaTocadas = contCajaTocadas + 1;
			Jugabilidad.animPersonaje.Play("Recibir Golpe Derecho", 0);
			Jugabilidad.animPersonaje.Play("Recibir Golpe Derecho", 1);
			switch (SeleccionDeIdiomas.indiceIdioma) {
				case 0:
					cargarTutorial.valorNumeroCajasTocadas.text="Cajas Tocadas: "+contCajaTocadas;
				break;
				case 1:
					cargarTutorial.valorNumeroCajasTocadas.text="Boxes Hits: "+contCajaTocadas;
				break;
				case 2:
					cargarTutorial.valorNumeroCajasTocadas.text="Boîtes Touché: "+contCajaTocadas;
				break;
				default:
				break;
			}
			collider.isTrigger = false;
			Destroy(this,0.2f);
			animarNumeroCajasTocadas = true;
		}
	}
	
	void Update () {
		// Example: with tiempo 2 and time 3, PingPong gives 1, so the factor is 1/2 = 0.5 and the
		// box sits at the midpoint; tiempo must be nonzero.
		float excentricidad = Mathf.PingPong (Time.time,tiempo)/tiempo;
		float posicion = Mathf.Lerp (posIniX,distanciaCaja,excentricidad);
		transform.localPosition = new Vector3(posicion,transform.localPosition.y,transform.localPosition.z);
		
		if(animarNumeroCajasTocadas) {
			numeroCajasTocadas.animation.Play("Caja tocada");
			audio.Play();
			animarNumeroCajasTocadas = false;
		}
		if(contCajaTocadas == 3) {
			numeroCajasTocadas.animation.Play("Limite Cajas tocadas");
		}
	}
}
