/*
 * Door trigger for the tutorial room. Besides the shared open-on-press and close-on-exit flow,
 * entering the trigger while already flagged in the tutorial room ends any action in progress: it
 * hides the action buttons, clears the animator's action bool, stops the camera-rotation timer,
 * restores the special-moves button and resets the hit state. On exit, the action button's
 * visibility follows tuneles.estaEnHabitacionTutorial, which ColliderHabitacionTutorial sets.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionTutorial : MonoBehaviour
{
		public bool enCollPuertaHabitacionTutorial;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GUITexture botonAccion;
		public GameObject pasillos;
		public GameObject habitacionTutorial;
		public GameObject puerta4;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
				enCollPuertaHabitacionTutorial = true;
				// Only the outside approach marks the player as in a collider; the exit clears
				// that flag in both cases.
				if (Jugabilidad.enHabitacionTutorial==false){
					Jugabilidad.enAlgunCollider = true;
				Jugabilidad.botonAccion.gameObject.SetActive (true);
				}
				else{
					Jugabilidad.botonAccion.gameObject.SetActive (false);
					Jugabilidad.animPersonaje.SetBool ("MovimientoEnAccion", false);
					Jugabilidad.enAccion=false;
					botonRotarCamara.timer=0;
					botonRotarCamara.activarCronometro=false;
				            botonRotarCamara.rotandoCamara=false;
					Jugabilidad.botonMovimientosEspeciales.image.enabled = true;
					Jugabilidad.botonesEnAccion.gameObject.SetActive (false);
					Jugabilidad.estaEnGolpe = false;
					Jugabilidad.ResetearEnGolpe();
					// The door is marked open so that walking out of the trigger toward the
					// corridors closes it.
					puertaAbiertaDesdeFuera=true;
				}
				CamaraPersonaje.enPasillo = true;
           }
        }
		public void OnTriggerExit(Collider collplayer)
	    {
			if (collplayer.gameObject.tag == "Player")
            {
			   	enCollPuertaHabitacionTutorial=false;
				Jugabilidad.enAlgunCollider = false;
				// Inside the tutorial room the action button stays visible after the player leaves
				// the door trigger; elsewhere it is hidden.
				if (tuneles.estaEnHabitacionTutorial==false)
					Jugabilidad.botonAccion.gameObject.SetActive(false);
				else	
					Jugabilidad.botonAccion.gameObject.SetActive(true);
				CamaraPersonaje.enPasillo=false;
				if ((puertaAbiertaDesdeFuera==true)&&(Jugabilidad.enPasillos==true)) 
				{
					StartCoroutine(DesdeFuera());
				}
		    }
       	}
		public IEnumerator DesdeFuera()
		{
			// Cleared first: a reopen during the 2.5 s wait sets it again and the room is left
			// active.
			puertaAbiertaDesdeFuera=false;
					if (Jugabilidad.enHabitacionTutorial == false) {
						
						puerta4.animation.Play ("Cerrar Puerta Habitacion Tutorial");
						puerta4.audio.clip = cerrarPuerta;
						puerta4.audio.Play ();
						yield return new WaitForSeconds (2.5f);
						if (puertaAbiertaDesdeFuera == false)
							habitacionTutorial.SetActive (false);
				}
		}
		/// <summary>
		/// Hides the room after the close and re-shows it with the corridors hidden when the player
		/// is still flagged in the tutorial room.
		/// </summary>
		public IEnumerator DesdeDentro()
		{
			puerta4.animation.Play ("Cerrar Puerta Habitacion Tutorial");
			puerta4.audio.clip = cerrarPuerta;
			puerta4.audio.Play ();
			yield return new WaitForSeconds (2.5f);
			puertaAbiertaDesdeDentro=false;
			habitacionTutorial.SetActive (false);
			if (Jugabilidad.enHabitacionTutorial == true)
			{
				pasillos.SetActive (false);
				habitacionTutorial.SetActive (true);
			}
		}
       public void Update()
       {
			if ((enCollPuertaHabitacionTutorial == true) &&( PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) &&( menuPausa.enPausa == false))
            {
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
				if ((Jugabilidad.enHabitacionTutorial == false) && (puertaAbiertaDesdeFuera == false))
				{

					puerta4.animation.Play ("Abrir Puerta Habitacion Tutorial");
					puerta4.audio.clip = abrirPuerta;
					puerta4.audio.Play ();
					puertaAbiertaDesdeFuera=true;
					Jugabilidad.botonAccion.gameObject.SetActive(false);
					habitacionTutorial.SetActive (true);
					}
				}
			}

}
