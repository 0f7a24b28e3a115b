/*
 * Handles release on the English flag button while no language is chosen. It plays the button
 * animation and the entry sound, sets SeleccionDeIdiomas.haPulsadoEnBotonIngles, and plays the
 * background flag's selection animation.
 */
using UnityEngine;

public class BotonBanderaInglesa : MonoBehaviour {
	public GameObject fondoBanderaInglesa;
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	public virtual void SoltarSobreBoton()
	{
		if(!SeleccionDeIdiomas.haSeleccionadoIdioma)
		{
			animation.Play("Soltar Boton Bandera Inglesa");
			GameObject.Find("Sonido Entrar").audio.Play();
			// The same guard as in the other flag buttons blocks this once a language has been
			// chosen.
			SeleccionDeIdiomas.haPulsadoEnBotonIngles=true;
			(fondoBanderaInglesa.gameObject.GetComponent(typeof(Animator)) as Animator).Play("Bandera Seleccionada");
		}
	}
}
