/*
 * Door trigger for the potion shop room, using the same open-on-press and close-on-exit flow as
 * the other room doors. Opening activates the room and the potion purchase objects through
 * OperacionCompraPociones; both close paths deactivate those objects, and DesdeFuera hides the
 * room 2.5 s after the close starts unless the door was marked open again. Trigger events log the
 * door flags.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPuertaHabitacionTiendaPociones : MonoBehaviour
{
		public bool enCollPuertaHabitacionTiendaPociones;
		public bool hePulsado;
		public bool puertaAbiertaDesdeFuera;
		public bool puertaAbiertaDesdeDentro;

		public GUITexture botonAccion;
		public GameObject habitacionTiendaPociones;
		public GameObject pasillos;
		public GameObject puerta3;

		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;

        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
					enCollPuertaHabitacionTiendaPociones = true;
					Jugabilidad.enAlgunCollider = true;
				// A player already flagged in the shop gets no button; the door is marked open so
				// walking out closes it.
				if (Jugabilidad.enHabitacionTiendaPociones == false) 
					Jugabilidad.botonAccion.gameObject.SetActive (true);
				else
					puertaAbiertaDesdeFuera=true;
					CamaraPersonaje.enPasillo = true;
				print ("enCollPuertaHabitacionTiendaPociones"+enCollPuertaHabitacionTiendaPociones);
				print ("puertaAbiertaDesdeFueraTiendaPociones"+puertaAbiertaDesdeFuera);

           }
        }
		public void OnTriggerExit(Collider collplayer)
	    {
				if (collplayer.gameObject.tag == "Player") {
					print ("ha salido de pociones");
						enCollPuertaHabitacionTiendaPociones = false;
							Jugabilidad.enAlgunCollider = false;
				Jugabilidad.botonAccion.gameObject.SetActive (false);
						CamaraPersonaje.enPasillo = false;
							if ((puertaAbiertaDesdeFuera == true) && (Jugabilidad.enPasillos == true)) {
						
									StartCoroutine (DesdeFuera ());
						}
				}
       	}
	public IEnumerator DesdeFuera()
		{
				puertaAbiertaDesdeFuera=false;
				if (Jugabilidad.enHabitacionTiendaPociones == false) {
						print ("Desactiva Habitacion");
						// Purchase objects go off at once, before the wait, while the room stays
						// visible until the 2.5 s pass.
						OperacionCompraPociones.ActivarDescativarObjectoCompra("Desactivar") ;
						puerta3.animation.Play ("Cerrar Puerta Tienda Pociones");
						puerta3.audio.clip = cerrarPuerta;
						puerta3.audio.Play ();
						yield return new WaitForSeconds (2.5f);
						if (puertaAbiertaDesdeFuera == false)
							habitacionTiendaPociones.SetActive (false);
				}

		}
	/// <summary>
	/// Deactivates the purchase objects and the room after the animation, then re-shows the room
	/// with the corridors hidden if the player is flagged inside.
	/// </summary>
	public IEnumerator DesdeDentro()
		{
			puerta3.animation.Play ("Cerrar Puerta Tienda Pociones");
			puerta3.audio.clip = cerrarPuerta;
			puerta3.audio.Play ();
			yield return new WaitForSeconds (2.5f);
			puertaAbiertaDesdeDentro=false;
			OperacionCompraPociones.ActivarDescativarObjectoCompra("Desactivar") ;
			habitacionTiendaPociones.SetActive (false);
			if (Jugabilidad.enHabitacionTiendaPociones == true)
			{
				pasillos.SetActive (false);
				habitacionTiendaPociones.SetActive (true);
			}
		}
        public void Update()
        {
			if ((enCollPuertaHabitacionTiendaPociones == true) && (PulsarEnBotonAccion.haPulsadoEnBotonAccion == true) && (menuPausa.enPausa == false))
            {
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
				// The open flag prevents opening a door that is already open or was marked open on
				// entry.
				if ((Jugabilidad.enHabitacionTiendaPociones == false) && (puertaAbiertaDesdeFuera == false))
				{

					puerta3.animation.Play ("Abrir Puerta Tienda Pociones");
					puerta3.audio.clip = abrirPuerta;
					puerta3.audio.Play ();
				puertaAbiertaDesdeFuera=true;
				Jugabilidad.botonAccion.gameObject.SetActive(false);
				habitacionTiendaPociones.SetActive (true);
					OperacionCompraPociones.ActivarDescativarObjectoCompra("Activar") ;
			}
		}
}
		}
