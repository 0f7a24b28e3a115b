/*
 * Moves the player and an enemy to fixed positions behind a curtain transition when the player,
 * standing inside this trigger, taps the action button. OnTriggerEnter and OnTriggerExit keep the
 * in-zone flag. Update scans touches only while that flag is set. The private enTransicion flag is
 * set before the coroutine starts and cleared at its end. SalirDeAtrilTutorial restores the HUD,
 * camera follow and movement, and shows the equipped weapon again.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class collJaulaZombies : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			enCollJaulaZombie = true;
			Jugabilidad.enAlgunCollider = true;
		}
	}

	public virtual void OnTriggerExit(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			enCollJaulaZombie = false;
			Jugabilidad.enAlgunCollider = false;
		}
	}

	/// <summary>
	/// Runs in two 1.5-second halves, about 3 seconds in all. First the curtain closes and the HUD
	/// hides. Then both bodies are frozen and moved. Finally the curtain opens and everything is
	/// restored.
	/// </summary>
	public virtual IEnumerator EntrarEnAtrilTutorial()
	{
		GameObject.Find("Cortina").animation.Play("Transiciones entre escenas Cerrar");
		haPulsacionEnAccion = true;
		botonAccion.enabled = false;
		Jugabilidad.joystick.active = false;
		Jugabilidad.botonesBarraVida.active = false;
		Jugabilidad.botonPausa.active = false;
		Jugabilidad.botonPociones.active = false;
		Jugabilidad.numeroPociones.active = false;
		Jugabilidad.botonMovimientosEspeciales.active = false;
		yield return new WaitForSeconds(1.5f);
		// FreezeAll during the move keeps physics from shifting or turning the bodies while they
		// are hidden. Afterwards only rotation stays frozen, so they can move again.
		Jugabilidad.personaje.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		enemigo.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		Jugabilidad.personaje.transform.position = posicionPersonaje.position;
		enemigo.transform.position = posicionEnemigo.position;
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Cortina").animation.Play("Transiciones entre escenas Abrir");
		Jugabilidad.personaje.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
		enemigo.rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
		botonAccion.enabled = true;
		Jugabilidad.joystick.active = true;
		Jugabilidad.botonesBarraVida.active = true;
		Jugabilidad.botonPausa.active = true;
		Jugabilidad.botonPociones.active = true;
		Jugabilidad.numeroPociones.active = true;
		Jugabilidad.botonMovimientosEspeciales.active = true;
		enTransicion = false;
	}

	public virtual void SalirDeAtrilTutorial()
	{
		haPulsacionEnAccion = false;
		CamaraPersonaje.perseguirPersonaje = true;
		Jugabilidad.joystick.active = true;
		Jugabilidad.botonesBarraVida.active = true;
		Jugabilidad.botonPausa.active = true;
		Jugabilidad.botonPociones.active = true;
		Jugabilidad.numeroPociones.active = true;
		Jugabilidad.botonMovimientosEspeciales.active = true;
		botonAccion.enabled = true;
		Jugabilidad.moverPersonaje = true;
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).mostrarArmaEquipada(sincronizarEquipo.cont);
		botonAccion.enabled = true;
	}

	public virtual void Start()
	{
		enCollJaulaZombie = false;
	}

	public virtual void Update()
	{
		if (enCollJaulaZombie == true)
		{
			Touch[] touches = Input.touches;
			int touchesLength = touches.Length;
			int j = 0;
			for (; j < touchesLength; j++)
			{
				// The coroutine does not start again while one is still running.
				if (touches[j].phase == TouchPhase.Ended && botonAccion.HitTest(touches[j].position) && !menuPausa.enPausa && !enTransicion)
				{
					enTransicion = true;
					StartCoroutine(EntrarEnAtrilTutorial());
				}
			}
		}
	}

	public GameObject enemigo;
	public GameObject cortina;
	public GUITexture botonAccion;
	public bool enCollJaulaZombie;
	public bool haPulsacionEnAccion;
	public Transform posicionPersonaje;
	public Transform posicionEnemigo;
	private bool enTransicion;
}
