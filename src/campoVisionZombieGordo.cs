/*
 * Each frame, checks whether the player is in front of or behind the zombie, and publishes the
 * result as two shared flags and an animator bool.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class campoVisionZombieGordo : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static bool fueraCampoVisionZombie;

	[NonSerialized]
	public static bool personajeNoVisible;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 vector = generalZombieGordo.zombieGordo.transform.InverseTransformPoint(SeltanixPersoanje.personaje.transform.position);
		// Positive local z, in front along the zombie's forward axis, clears both flags and
		// negative z sets them; at exactly zero neither branch runs, so last frame's values stay.
		if (!(vector.z <= 0)) { fueraCampoVisionZombie = false; personajeNoVisible = false; } else if (!(vector.z >= 0)) { fueraCampoVisionZombie = true; personajeNoVisible = true; }
		generalZombieGordo.animZombiGordo.SetBool("personajeNoVisible", personajeNoVisible);
	}

	public virtual void Main()
	{
	}
}
