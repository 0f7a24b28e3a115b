/*
 * Plays the cage opening or closing sound by putting the chosen clip on the AudioSource of
 * sonidoJaula and playing it. A new call cuts off whatever clip was playing.
 */
using UnityEngine;

[System.Serializable]
public class SonidoJaulas : MonoBehaviour {
	
	public GameObject sonidoJaula;
	public AudioClip sonidoJaulaAbriendose;
	public AudioClip sonidoJaulaCerrandose;
	
	public void SonidoAbriJaula()
	{
		this.sonidoJaula.audio.clip = sonidoJaulaAbriendose;
		this.sonidoJaula.audio.Play();
	}
	
	public void SonidoCerrarJaula()
	{
		this.sonidoJaula.audio.clip = sonidoJaulaCerrandose;
		this.sonidoJaula.audio.Play();
	}
	
	public void Start () {
	
	}
	
	public void Update () {
	
	}
}
