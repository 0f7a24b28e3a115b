/*
 * Copies whether the Player-tagged object is inside this trigger into a static flag and the
 * character animator's estaEnEscaleras parameter, setting it on enter and clearing it on exit.
 */
using System;
using UnityEngine;

[Serializable]
public class collEscaleras : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objeto)
	{
		if (objeto.gameObject.tag == "Player")
		{
			estaEnEscaleras = true;
			Jugabilidad.animPersonaje.SetBool("estaEnEscaleras", estaEnEscaleras);
		}
	}

	public virtual void OnTriggerExit(Collider objeto)
	{
		if (objeto.gameObject.tag == "Player")
		{
			estaEnEscaleras = false;
			Jugabilidad.animPersonaje.SetBool("estaEnEscaleras", estaEnEscaleras);
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	[NonSerialized]
	public static bool estaEnEscaleras;
}
