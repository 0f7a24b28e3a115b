/*
 * Door trigger for the character's room, driven by static flags shared with Jugabilidad,
 * CamaraPersonaje, PulsarEnBotonAccion and menuPausa. While a Player-tagged collider is inside the
 * trigger, Update turns a pending action-button press into opening the door: animation and sound,
 * the room made active, and the armourer weapon slots, menus, beds and shelves switched on.
 * Leaving toward the corridors with the door marked open starts DesdeFuera, which plays the close
 * and, after 2.5 s, hides the room and the armourer menus. puertaAbiertaDesdeFuera is the one flag
 * both paths read and write, so setting it again during the wait stops the hide.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionPersonaje : MonoBehaviour
{
		public bool enCollPuertaHabitacionPersonaje;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GUITexture botonAccion;
		public GameObject habitacionPersonaje;
		public GameObject habitacionTiendaArmas;
		public GameObject pasillos;
		public GameObject puerta1;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
				enCollPuertaHabitacionPersonaje = true;
				Jugabilidad.enAlgunCollider = true;
				// A player already flagged inside the room gets no action button here; the door is
				// just marked open from outside, so walking out later closes it.
				if (Jugabilidad.enHabitacionPersonaje == false)
					Jugabilidad.botonAccion.gameObject.SetActive (true);
				else
					puertaAbiertaDesdeFuera = true;
				CamaraPersonaje.enPasillo = true;
           }
        }
		public void OnTriggerExit(Collider collplayer)
	    {
			if (collplayer.gameObject.tag == "Player")
            {
			   	enCollPuertaHabitacionPersonaje=false;
				Jugabilidad.enAlgunCollider = false;
				CamaraPersonaje.enPasillo = false;
				Jugabilidad.botonAccion.gameObject.SetActive (false);
				// Closing needs both: the door must be marked open and the player must be flagged
				// in the corridors, so stepping out of the trigger back into the room leaves it
				// open.
				if ((puertaAbiertaDesdeFuera==true)&&(Jugabilidad.enPasillos==true)) 
				{
					StartCoroutine(DesdeFuera());
				}
		    }
       	}
		/// <summary>
		/// Close sequence for a door shut from the room side: after the 2.5 s animation the room
		/// and armourer menus are hidden, then the room is shown again with the corridors hidden if
		/// the player is still flagged inside.
		/// </summary>
		public IEnumerator DesdeDentro()
		{
			puerta1.animation.Play ("Cerrar Puerta Habitacion Personaje");
			puerta1.audio.clip = cerrarPuerta;
			puerta1.audio.Play ();
			yield return new WaitForSeconds (2.5f);
			puertaAbiertaDesdeDentro=false;
			habitacionPersonaje.SetActive (false);
			menuArmero.ActivarDescativarSlotArmaLigeraArmero ("Desactivar");
			menuArmero.ActivarDescativarSlotArmaSemiPesadasArmero ("Desactivar");
			menuArmero.ActivarDescativarSlotArmaPesadasArmero ("Desactivar");
			menuArmero.menuArmasLigerasArmero.SetActive (false);
			menuArmero.menuArmasSemiPesadasArmero.SetActive (false);
			menuArmero.menuArmasPesadasArmero.SetActive (false);

			if (Jugabilidad.enHabitacionPersonaje == true)
			{
				pasillos.SetActive (false);
				habitacionPersonaje.SetActive (true);
			}
		}
		public IEnumerator DesdeFuera()
		{
				puertaAbiertaDesdeFuera=false;
				// Checked once at the start; after the wait the room is hidden only if the door
				// was not opened again meanwhile.
				if (Jugabilidad.enHabitacionPersonaje == false) {
						puerta1.animation.Play ("Cerrar Puerta Habitacion Personaje");
						puerta1.audio.clip = cerrarPuerta;
						puerta1.audio.Play ();
						yield return new WaitForSeconds (2.5f);
						if (puertaAbiertaDesdeFuera)
							yield break;
						habitacionPersonaje.SetActive (false);
				menuArmero.ActivarDescativarSlotArmaLigeraArmero ("Desactivar");
				menuArmero.ActivarDescativarSlotArmaSemiPesadasArmero ("Desactivar");
				menuArmero.ActivarDescativarSlotArmaPesadasArmero ("Desactivar");

				menuArmero.menuArmasLigerasArmero.SetActive (false);
				menuArmero.menuArmasSemiPesadasArmero.SetActive (false);
				menuArmero.menuArmasPesadasArmero.SetActive (false);
				}
		}
       public void Update()
       {
			if ((enCollPuertaHabitacionPersonaje == true) && (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) && (menuPausa.enPausa == false))
            {
					// The press is consumed whenever the player is in the trigger and not paused,
					// even if the door does not open, so one press is never handled twice.
					PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
					// The open flag blocks a second open while the door is already open or was
					// marked open on entry.
					if ((Jugabilidad.enHabitacionPersonaje == false) && (puertaAbiertaDesdeFuera == false))
				{
					puerta1.animation.Play ("Abrir Puerta Habitacion Personaje");
					puerta1.audio.clip = abrirPuerta;
					puerta1.audio.Play ();
					puertaAbiertaDesdeFuera=true;
					Jugabilidad.botonAccion.gameObject.SetActive(false);
					habitacionPersonaje.SetActive (true);

					menuArmero.ActivarDescativarSlotArmaLigeraArmero ("Activar");
					menuArmero.ActivarDescativarSlotArmaSemiPesadasArmero("Activar");
					menuArmero.ActivarDescativarSlotArmaPesadasArmero("Activar");
					CollCama.ActivarCamasSegunAmpliables ();
					CollEstanteria.ActivarEstanteriaSegunAmpliables ();
					menuArmero.menuArmasLigerasArmero.SetActive(true);
					menuArmero.menuArmasSemiPesadasArmero.SetActive (true);
					menuArmero.menuArmasPesadasArmero.SetActive (true);
			}
			}
		}
}
