/*
 * Handles the French flag button the same way as the other flag buttons. A release plays its
 * animation and the entry sound, sets SeleccionDeIdiomas.haPulsadoEnBotonFrances, and animates the
 * background flag.
 */
using UnityEngine;

public class BotonBanderaFrancia : MonoBehaviour {
	public GameObject fondoBanderaFrancesa;
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
	
	/// <summary>
	/// Leaving the button has no effect in either case.
	/// </summary>
	public virtual void SalirFueraBoton()
	{
		if(!SeleccionDeIdiomas.haSeleccionadoIdioma)
		{
		}
	}
	
	public virtual void SoltarSobreBoton()
	{
		if(!SeleccionDeIdiomas.haSeleccionadoIdioma)
		{
			animation.Play("Soltar Boton Bandera Francesa");
			// Requires an active scene object named "Sonido Entrar" that has an AudioSource,
			// because the object is looked up by name on every release.
			GameObject.Find("Sonido Entrar").audio.Play();
			SeleccionDeIdiomas.haPulsadoEnBotonFrances=true;
			(fondoBanderaFrancesa.gameObject.GetComponent(typeof(Animator)) as Animator).Play("Bandera Seleccionada");
		}
	}
}
