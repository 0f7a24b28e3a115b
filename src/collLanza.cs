/*
 * Spins a lance about its local Z axis at z degrees per second in the negative direction. An enemy
 * hit makes it kinematic, parents it to the hit object and removes this component. Contact with
 * the floor spawns dust at the tip.
 */
using System;
using UnityEngine;

[Serializable]
public class collLanza : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider collEnemigo)
	{
		if (collEnemigo.gameObject.tag == "Enemigo")
		{
			estremidad = collEnemigo.gameObject;
			rigidbody.isKinematic = true;
			transform.parent = estremidad.transform;
			UnityEngine.Object.Destroy(this);
		}
		if (collEnemigo.gameObject.tag == "Suelo")
		{
			UnityEngine.Object.Instantiate(particulaPolvo, puntaLanza.position, Quaternion.identity);
		}
	}

	public virtual void Start()
	{
		estaEnUnColider = false;
	}

	public virtual void Update()
	{
		if (!estaEnUnColider)
		{
			transform.Rotate(0, 0, -z * Time.deltaTime, Space.Self);
		}
	}

	public GameObject estremidad;
	[NonSerialized]
	public static bool estaEnUnColider;
	public GameObject particulaPolvo;
	public Transform puntaLanza;
	public float z;
}
