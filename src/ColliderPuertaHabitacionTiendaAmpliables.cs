/*
 * Door trigger for the upgrades shop room, following the same open-on-press and close-on-exit
 * pattern as the other room doors. Update opens the door on a pending action-button press while
 * the player is in the trigger and the game is not paused; leaving into the corridors with the
 * door marked open runs DesdeFuera. Update also logs the trigger and door flags on every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionTiendaAmpliables : MonoBehaviour
{
		public bool enCollPuertaHabitacionTiendaAmpliables;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GameObject habitacionTiendaAmpliables;
		public GameObject pasillos;
		public GameObject puerta7;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
				enCollPuertaHabitacionTiendaAmpliables = true;
				Jugabilidad.enAlgunCollider = true;
				// No button is offered to a player already flagged in the shop; marking the door
				// open lets the exit close it.
				if (Jugabilidad.enHabitacionTiendaAmpliables == false)
					Jugabilidad.botonAccion.gameObject.SetActive (true);
				else
					puertaAbiertaDesdeFuera=true;
				CamaraPersonaje.enPasillo = true;
           }
        }
		public void OnTriggerExit(Collider collplayer)
	    {
			if (collplayer.gameObject.tag == "Player")
            {
			   	enCollPuertaHabitacionTiendaAmpliables=false;
				Jugabilidad.enAlgunCollider = false;
				CamaraPersonaje.enPasillo = false;
				Jugabilidad.botonAccion.gameObject.SetActive (false);
				if ((puertaAbiertaDesdeFuera==true)&&(Jugabilidad.enPasillos==true)) 
				{
					StartCoroutine(DesdeFuera());
				}
		    }
       	}
	/// <summary>
	/// The room is hidden 2.5 s after the close starts, once the animation has run, unless the door
	/// was opened again meanwhile.
	/// </summary>
	public IEnumerator DesdeFuera()
		{
		
		puertaAbiertaDesdeFuera=false;
		if (Jugabilidad.enHabitacionTiendaAmpliables == false)
			{
			
				puerta7.animation.Play ("Cerrar Puerta Tienda Ampliables");
			puerta7.audio.clip = cerrarPuerta;
			puerta7.audio.Play ();
				yield return new WaitForSeconds (2.5f);
				if (puertaAbiertaDesdeFuera == false)
					habitacionTiendaAmpliables.SetActive (false);
			}
		}
	/// <summary>
	/// Hides the room after the close animation and re-activates it, with the corridors hidden,
	/// only if the player is still flagged inside.
	/// </summary>
	public IEnumerator DesdeDentro()
		{
			puerta7.animation.Play ("Cerrar Puerta Tienda Ampliables");
			puerta7.audio.clip = cerrarPuerta;
			puerta7.audio.Play ();
			yield return new WaitForSeconds (2.5f);
			puertaAbiertaDesdeDentro=false;
			habitacionTiendaAmpliables.SetActive (false);
			if (Jugabilidad.enHabitacionTiendaAmpliables == true)
			{
				pasillos.SetActive (false);
				habitacionTiendaAmpliables.SetActive (true);
			}
		}
        public void Update()
        {
			if ((enCollPuertaHabitacionTiendaAmpliables == true) && (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) && (menuPausa.enPausa == false))
            {
				// Consumed before the open check, so a press while the door is already open is
				// discarded rather than kept for later.
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
				if ((Jugabilidad.enHabitacionTiendaAmpliables == false) && (puertaAbiertaDesdeFuera == false))
				{
				
					puerta7.animation.Play ("Abrir Puerta Tienda Ampliables");
					puerta7.audio.clip = abrirPuerta;
					puerta7.audio.Play ();
				puertaAbiertaDesdeFuera=true;
				Jugabilidad.botonAccion.gameObject.SetActive(false);
				habitacionTiendaAmpliables.SetActive (true);
			}
			}
	// These logs run every frame, outside the press check.
	object dechijar1 = "enCollPuertaHabitacionTiendaAmpliables"+enCollPuertaHabitacionTiendaAmpliables;

			print (dechijar1);
		object dechijar2 = "puertaAbiertaDesdeFueraAmplables"+puertaAbiertaDesdeFuera;
			print (dechijar2);
		}
}
