/*
 * Door trigger for the experience-points room. A pending action-button press while a Player-tagged
 * collider is in the trigger and the game is not paused opens the door and activates the room;
 * leaving into the corridors with the door marked open starts DesdeFuera, which plays the close
 * and hides the room 2.5 s later unless puertaAbiertaDesdeFuera was set again meanwhile. Location
 * and button state live in static flags of Jugabilidad and CamaraPersonaje.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionPuntosExperiencia : MonoBehaviour
{
		public bool enCollPuertaHabitacionPuntosExperiencia;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GameObject habitacionPuntosExperiencia;
		public GameObject pasillos;
		public GameObject puerta3;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
				enCollPuertaHabitacionPuntosExperiencia = true;
				Jugabilidad.enAlgunCollider = true;
				// Entering while already flagged in the room only marks the door open, so the exit
				// closes it.
				if (Jugabilidad.enHabitacionExperiencia == false)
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
			   	enCollPuertaHabitacionPuntosExperiencia=false;
				Jugabilidad.enAlgunCollider = false;
				CamaraPersonaje.enPasillo = false;
				Jugabilidad.botonAccion.gameObject.SetActive (false);
				if ((puertaAbiertaDesdeFuera==true)&&(Jugabilidad.enPasillos==true)) 
				{
					StartCoroutine(DesdeFuera());
				}
		    }
       	}
		public IEnumerator DesdeDentro()
		{
			puerta3.animation.Play ("Cerrar Puerta Habitacion Puntos Experiencia");
			puerta3.audio.clip = cerrarPuerta;
			puerta3.audio.Play ();
			yield return new WaitForSeconds (2.5f);
			puertaAbiertaDesdeDentro=false;
			habitacionPuntosExperiencia.SetActive (false);
			// The room is hidden first and then re-shown with the corridors hidden only when the
			// player is flagged inside.
			if (Jugabilidad.enHabitacionExperiencia == true)
			{
				pasillos.SetActive (false);
				habitacionPuntosExperiencia.SetActive (true);
			}
		}
		public IEnumerator DesdeFuera()
		{
			// Cleared before the wait so that a reopen during the 2.5 s sets it again and the
			// check below leaves the room active.
			puertaAbiertaDesdeFuera=false;
			if (Jugabilidad.enHabitacionExperiencia == false) 
				{
					puerta3.animation.Play ("Cerrar Puerta Habitacion Puntos Experiencia");
					puerta3.audio.clip = cerrarPuerta;
					puerta3.audio.Play ();
					yield return new WaitForSeconds (2.5f);
					if (puertaAbiertaDesdeFuera == false)
						habitacionPuntosExperiencia.SetActive (false);
				}
		}
       public void Update()
       {
			if ((enCollPuertaHabitacionPuntosExperiencia == true) && (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) && (menuPausa.enPausa == false))
            {
					PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
					if ((Jugabilidad.enHabitacionExperiencia == false) && (puertaAbiertaDesdeFuera == false))
				{
					puerta3.animation.Play ("Abrir Puerta Habitacion Puntos Experiencia");
					puerta3.audio.clip = abrirPuerta;
					puerta3.audio.Play ();
					puertaAbiertaDesdeFuera=true;
					Jugabilidad.botonAccion.gameObject.SetActive(false);
					habitacionPuntosExperiencia.SetActive (true);
			}
			}
		}
}
