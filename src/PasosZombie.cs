/*
 * Plays crowd reactions on the object named "Sonido Estadio" and random footstep sounds on the
 * pasos object, adding a dust effect at a foot only in the scene named "Menu". The only state its
 * public methods keep is the scene name read in Start, so the foot methods compare against the
 * scene loaded at that time.
 */
using UnityEngine;

[System.Serializable]
public class PasosZombie : MonoBehaviour {
	public GameObject pasos;
	public AudioClip[] arraySondioPasosZombie;
	public AudioClip sonidoHuuuuy;
	public AudioClip sonidoYeahh;
	public AudioClip sonidoPublicoAtaquePeligroso;
	public GameObject particulaPolvoPasos;
	public Transform pieDerecho;
	public Transform pieIzquierdo;
	public string nombreEscena;

	
	public void ReaccionPublicoAtaquePeligroso() {
		GameObject.Find("Sonido Estadio").audio.loop = true;
		GameObject.Find("Sonido Estadio").audio.clip = sonidoPublicoAtaquePeligroso;
		GameObject.Find("Sonido Estadio").audio.Play();
	}
	
	/// <summary>
	/// Only clears looping, so the current clip finishes its pass and then stops.
	/// </summary>
	public void PararReaccionPublicoAtaquePeligroso() {
		GameObject.Find("Sonido Estadio").audio.loop = false;
	}

	/// <summary>
	/// Plays the Yeahh clip when the character's base layer is in either hit state and the Huuuy
	/// clip otherwise, both without looping.
	/// </summary>
	public void ReaccionPublicoHuuuy() {
		if(Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Recibir Golpe Derecho")) {
			if(Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(0).nameHash != Animator.StringToHash("Locomotion.Recibir Golpe Izquierdo")) {
				GameObject.Find("Sonido Estadio").audio.loop = false;
				GameObject.Find("Sonido Estadio").audio.clip = sonidoHuuuuy;
				GameObject.Find("Sonido Estadio").audio.Play();
			}else {
				GameObject.Find("Sonido Estadio").audio.loop = false;
				GameObject.Find("Sonido Estadio").audio.clip = sonidoYeahh;
				GameObject.Find("Sonido Estadio").audio.Play();
			}
		}else {
			GameObject.Find("Sonido Estadio").audio.loop = false;
			GameObject.Find("Sonido Estadio").audio.clip = sonidoYeahh;
			GameObject.Find("Sonido Estadio").audio.Play();
		}
	}
	
	void Start() {
		nombreEscena = Application.loadedLevelName;
	}
	
	void Update() {
	
	}
	
	public void SonidoPasosZombieMenuPieIzquierdo() {
		if(nombreEscena == "Menu") {
			Instantiate(particulaPolvoPasos, pieIzquierdo.position, pieIzquierdo.rotation);
		}
		// The int Range excludes its maximum, so the index runs from 0 to Length-1; with an empty
		// array the index is 0 and the lookup fails.
		pasos.audio.clip = arraySondioPasosZombie[Random.Range(0,arraySondioPasosZombie.Length)];
		pasos.audio.Play();
	}
	
	public void SonidoPasosZombieMenuPieDerecho() {
		if(nombreEscena == "Menu") {
			Instantiate(particulaPolvoPasos, pieDerecho.position, pieDerecho.rotation);
		}
		pasos.audio.clip = arraySondioPasosZombie[Random.Range(0,arraySondioPasosZombie.Length)];
		pasos.audio.Play();
	}
	
	public void SonidoPasosZombie() {
		pasos.audio.clip = arraySondioPasosZombie[Random.Range(0,arraySondioPasosZombie.Length)];
		pasos.audio.Play();
	}
}
