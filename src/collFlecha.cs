/*
 * Spins a projectile about its local Z axis until it hits an enemy, then sticks it to the object
 * it hit. Contact with the floor spawns dust at the tip.
 */
using System;
using UnityEngine;

[Serializable]
public class collFlecha : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider collEnemigo)
	{
		if (collEnemigo.gameObject.tag == "Enemigo")
		{
			// Uses the object of the collider that was hit, so the projectile sticks to that limb.
			estremidad = collEnemigo.gameObject;
			// Kinematic so that physics no longer moves it while it is parented. Destroy takes
			// effect at the end of the frame, so the flag below is still set.
			rigidbody.isKinematic = true;
			transform.parent = estremidad.transform;
			UnityEngine.Object.Destroy(this);
			estaEnUnColider = true;
		}
		if (collEnemigo.gameObject.tag == "Suelo")
		{
			UnityEngine.Object.Instantiate(particulaPolvo, puntaFlecha.position, Quaternion.identity);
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
			transform.Rotate(new Vector3(0, 0, z * Time.deltaTime), Space.Self);
		}
	}

	public GameObject estremidad;
	[NonSerialized]
	public static bool estaEnUnColider;
	public GameObject particulaPolvo;
	public Transform puntaFlecha;
	public float z;
}
