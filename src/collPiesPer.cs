/*
 * Plays a random footstep clip when this trigger enters ground, only while Jugabilidad.enAccion
 * holds and the shared footstep source is silent, so steps that would overlap are skipped instead
 * of cut off. Sand and stone tags use their own clip sets. Stairs and floor objects use sand or
 * stone depending on Jugabilidad.estaEnArena.
 */
using UnityEngine;

[System.Serializable]
public class collPiesPer : MonoBehaviour {
	
	public GameObject sonidoPasos;
	public AudioClip sonidoPasosPersonajeAndando;
	public AudioClip[] sonidosPasosArena;
	public AudioClip[] sonidosPasosPiedra;
	
	
	
	public virtual void OnTriggerEnter(Collider collObjeto){
		
		
		if(Jugabilidad.enAccion==true){
		
			if(collObjeto.gameObject.tag=="Suelo Arena"){
				if(sonidoPasos.audio.isPlaying==false){
					// The integer Random.Range excludes its upper bound, so the index covers the
					// whole array, and each array must be non-empty.
					sonidoPasos.audio.clip=sonidosPasosArena[Random.Range(0,sonidosPasosArena.Length)];
					sonidoPasos.audio.Play();
				}
			} else if(collObjeto.gameObject.tag=="Suelo Piedra"){
				if(sonidoPasos.audio.isPlaying==false){
					sonidoPasos.audio.clip=sonidosPasosPiedra[Random.Range(0,sonidosPasosPiedra.Length)];
					sonidoPasos.audio.Play();
				}
			}
		
			else if(collObjeto.gameObject.tag=="Escaleras" || collObjeto.gameObject.tag=="Objeto Suelo"){
				
				if(Jugabilidad.estaEnArena==true){
					
					if(sonidoPasos.audio.isPlaying==false){
					
						sonidoPasos.audio.clip=sonidosPasosArena[Random.Range(0,sonidosPasosArena.Length)];
						sonidoPasos.audio.Play();
					}
					
				} else {
				
				
					if(sonidoPasos.audio.isPlaying==false){
					
						sonidoPasos.audio.clip=sonidosPasosPiedra[Random.Range(0,sonidosPasosPiedra.Length)];
						sonidoPasos.audio.Play();
					}
					
				}
			
			}
			
		}
			
	}
	
	/// <summary>
	/// Returns a clip for a tag name, treating stairs as stone. Any other name, Objeto Suelo
	/// included, returns null.
	/// </summary>
	public virtual AudioClip DameClipSonidoSegunSuelo(string nombre){
		
		switch (nombre) {
		case "Suelo Arena":			
			return sonidosPasosArena[Random.Range(0,sonidosPasosArena.Length)];
				
		case "Suelo Piedra":
			return sonidosPasosPiedra[Random.Range(0,sonidosPasosPiedra.Length)];
			
			
		case "Escaleras":
			
			return sonidosPasosPiedra[Random.Range(0,sonidosPasosPiedra.Length)];
			
		}
		return null;
	}
	
	
	// Use this for initialization
	public virtual void Start () {
	
		// Start replaces the inspector value with the object named Sonido Pasos.
		sonidoPasos= GameObject.Find("Sonido Pasos");
		
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
