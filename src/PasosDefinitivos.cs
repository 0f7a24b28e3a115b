/*
 * Plays a random footstep clip through Sonido's AudioSource while the Animator's "Direction"
 * exceeds 0.1, with faster movement giving shorter gaps. The coroutine is started once from the
 * first Update.
 */
using UnityEngine;
using System.Collections;

public class PasosDefinitivos : MonoBehaviour {
	
	public AudioClip[]   sonidosPasos;
	public float         minimoIntervalo = 0.1f;
	public float         velocidadMax    = 8f;
	public float         bias            = 1.1f;
	public GameObject    Sonido;
	public Animator      animPerso;
	private bool         pasosIniciados;
	
	public IEnumerator Pasos() {
		while (true) {
			float speed = animPerso.GetFloat("Direction");
			if (speed > 0.1f) {			
				Sonido.audio.clip = sonidosPasos[Random.Range(0, sonidosPasos.Length)];
				Sonido.audio.Play();
				
				// With the defaults, speed 8 gives 0.1·9.1/9.1 = 0.1 s, and speed 1 gives
				// 0.1·9.1/2.1 ≈ 0.43 s. At or below 0.1 the loop only polls each frame.
				float waitTime = minimoIntervalo*(velocidadMax+bias)/(speed+bias);
				yield return new WaitForSeconds(waitTime);
			}
			yield return null;
		}
	}
	
	
	void Awake() {
		animPerso = (Animator) gameObject.GetComponent(typeof(Animator));
	}
	
	void Start () {
	}
	
	void Update () {
		if (!pasosIniciados) {
			pasosIniciados = true;
			StartCoroutine(Pasos());
		}
	}
}
