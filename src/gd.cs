/*
 * Destroys its own GameObject when DestruirObjectoEnAnimacion is called; Unity removes it at the
 * end of the current frame.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class gd : MonoBehaviour
{
	public virtual void DestruirObjectoEnAnimacion()
	{
		UnityEngine.Object.Destroy(gameObject);
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

	public gd()
	{
	}
}
