/*
 * Click handler that sets a static flag, plays the "Sonido Entrar" sound and sets the animator's
 * mostrarBanner bool to false.
 */
using UnityEngine;

[System.Serializable]
public class PulsarEnBotonReinicio : MonoBehaviour {
	public static bool haPulsadoEnBotonReinicio;
	
	public void HaPulsadoEnBotonReinicio() {
		haPulsadoEnBotonReinicio = true;
		GameObject.Find("Sonido Entrar").audio.Play();
		Jugabilidad.animPersonaje.SetBool("mostrarBanner", false);
	}
	
	void Start () {
		
	}
	
	void Update () {
	
	}
}
