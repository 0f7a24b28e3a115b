/*
 * Handles release on the Spanish flag button. It plays the button animation and the shared entry
 * sound, sets SeleccionDeIdiomas.haPulsadoEnBotonEspanol, and plays the background's selection
 * animation.
 */
using UnityEngine;

public class BotonBanderaEspanola : MonoBehaviour {
	public GameObject fondoBanderaEspanola;
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void SoltarSobreBoton()
	{
		// After SeleccionDeIdiomas.haSeleccionadoIdioma becomes true, releases do nothing.
		if(!SeleccionDeIdiomas.haSeleccionadoIdioma)
		{
			animation.Play("Soltar Boton Bandera Española");
			SeleccionDeIdiomas.haPulsadoEnBotonEspanol=true;
			GameObject.Find("Sonido Entrar").audio.Play();
			(fondoBanderaEspanola.gameObject.GetComponent(typeof(Animator)) as Animator).Play("Bandera Seleccionada");
		}
	}
}
