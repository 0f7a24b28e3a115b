/*
 * Stores its own GameObject and Animator in static fields at Start so the other zombie scripts can
 * reach them; with several instances, whichever starts last wins.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class generalZombieGordo : UnityEngine.MonoBehaviour
{
	[NonSerialized]
	public static UnityEngine.Animator animZombiGordo;

	[NonSerialized]
	public static UnityEngine.GameObject zombieGordo;

	public virtual void Start()
	{
		animZombiGordo = (UnityEngine.Animator)((UnityEngine.Component)this).GetComponent(typeof(UnityEngine.Animator));
		zombieGordo = gameObject;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
