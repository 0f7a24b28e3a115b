/*
 * Door trigger for the weapons shop room. Entering and leaving the trigger, the action-button
 * press in Update and the delayed close in DesdeFuera follow the pattern of the other room doors,
 * sharing static flags in Jugabilidad and CamaraPersonaje. Opening also refreshes the shop's buy
 * menus for light, semi-heavy and heavy weapons before the room is shown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionTiendaArmas : MonoBehaviour
{
		public bool enCollPuertaHabitacionTiendaArmas;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GUITexture botonAccion;
		public GameObject habitacionPersonaje;
		public GameObject habitacionTiendaArmas;
		public GameObject pasillos;
		public GameObject puerta2;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
					enCollPuertaHabitacionTiendaArmas = true;
					Jugabilidad.enAlgunCollider = true;
				// Already flagged inside the shop: the door is marked open instead of offering a
				// button, so the exit will close it.
				if (Jugabilidad.enHabitacionTiendaArmas == false) 
					Jugabilidad.botonAccion.gameObject.SetActive (true);
				else
					puertaAbiertaDesdeFuera=true;
				print ("enCollPuertaHabitacionTiendaArmas"+enCollPuertaHabitacionTiendaArmas);
				print ("puertaAbiertaDesdeFueraTiendaArmas"+puertaAbiertaDesdeFuera);

				CamaraPersonaje.enPasillo = true;
           }
        }
		public void OnTriggerExit(Collider collplayer)
	    {
			if (collplayer.gameObject.tag == "Player")
            {
			   	enCollPuertaHabitacionTiendaArmas=false;
					Jugabilidad.enAlgunCollider = false;
						CamaraPersonaje.enPasillo = false;
				Jugabilidad.botonAccion.gameObject.SetActive (false);
				if ((puertaAbiertaDesdeFuera==true)&&(Jugabilidad.enPasillos==true)) 
				{
					StartCoroutine(DesdeFuera());
				}
		    }
       	}
	public IEnumerator DesdeFuera()
		{
			puertaAbiertaDesdeFuera=false;
			if (Jugabilidad.enHabitacionTiendaArmas == false)
					{

						puerta2.animation.Play ("Cerrar Puerta Tienda Armas");
						puerta2.audio.clip = cerrarPuerta;
						puerta2.audio.Play ();
						yield return new WaitForSeconds (2.5f);
						// If the door was marked open again during the 2.5 s, the room stays
						// active.
						if (puertaAbiertaDesdeFuera == false)
				habitacionTiendaArmas.SetActive (false);
		}
	}
	/// <summary>
	/// Unlike the other close paths, nothing is hidden here; after the animation the corridors are
	/// hidden and the room shown only when the player is flagged inside.
	/// </summary>
	public IEnumerator DesdeDentro()
		{
						puerta2.animation.Play ("Cerrar Puerta Tienda Armas");
						puerta2.audio.clip = cerrarPuerta;
						puerta2.audio.Play ();
						yield return new WaitForSeconds (2.5f);
						puertaAbiertaDesdeDentro = false;
						if (Jugabilidad.enHabitacionTiendaArmas == true) {
								pasillos.SetActive (false);
								habitacionTiendaArmas.SetActive (true);
						}
		}
        public void Update()
        {
				if ((enCollPuertaHabitacionTiendaArmas == true) && (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) && (menuPausa.enPausa == false)) {
						PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
						// Only the in-room flag gates opening here; puertaAbiertaDesdeFuera is set
						// but not checked.
						if (Jugabilidad.enHabitacionTiendaArmas == false) {

								puerta2.animation.Play ("Abrir Puerta Tienda Armas");
								puerta2.audio.clip = abrirPuerta;
								puerta2.audio.Play ();
								puertaAbiertaDesdeFuera = true;
								tiendaArmas.ActivarArmasSegunTipoMenuCompra ("Ligeras");
								tiendaArmas.ActivarArmasSegunTipoMenuCompra ("SemiPesadas");
								tiendaArmas.ActivarArmasSegunTipoMenuCompra ("Pesadas");
								Jugabilidad.botonAccion.gameObject.SetActive (false);
								habitacionTiendaArmas.SetActive (true);

						}
				}
		}		
}
