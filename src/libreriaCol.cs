/*
 * Sets up a menu animation and a dust effect from scene references. The coroutine releases seven
 * rigidbodies to physics, pushes one of them, and after 1.5 seconds gives all seven the same
 * angular drag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
		public class libreriaCol : MonoBehaviour
		{
				public GameObject menuPrincipal;
				private Vector3 posicionNuevoJuego = new Vector3 (-20.2f, 14.1f, -0.16f);
				private Vector3 rotacionNuevoJuego = new Vector3 (0, 285, 0);
				public float angularDrag;
				public GameObject camaraPrincipal;
				public Rigidbody cara1;
				public Rigidbody cara2;
				public Rigidbody cara3;
				public Rigidbody cara4;
				public Rigidbody eslabon1;
				public Rigidbody eslabon2;
				public Rigidbody eslabon3;
				public GameObject particulaPolvoPuerta;
				public Transform puntoInstanciaPolvoPuerta;

				public virtual void ParticulasPolvoPuertaPrincipalColiseo2 ()
				{
						// Each call spawns a new copy of the particle prefab at the marker's
						// current position and rotation.
						Instantiate (particulaPolvoPuerta, puntoInstanciaPolvoPuerta.position, puntoInstanciaPolvoPuerta.rotation);
				}
				 
				/// <summary>
				/// Runs only when started with StartCoroutine.
				/// </summary>
				public virtual IEnumerator animacionMenu ()
				{
						// Clearing isKinematic lets physics move these bodies, so forces and
						// gravity act on them.
						cara1.isKinematic = false;
						cara2.isKinematic = false;
						cara3.isKinematic = false;
						cara4.isKinematic = false;
						eslabon1.isKinematic = false;
						eslabon2.isKinematic = false;
						eslabon3.isKinematic = false;
						// An impulse of 2 along cara1's own z axis.
						cara1.AddRelativeForce (new Vector3 (0, 0, 2), ForceMode.Impulse);
						yield return new WaitForSeconds (1.5f);
						// Drag is applied only after the wait, so the first 1.5 seconds of spin
						// are not damped.
						cara1.angularDrag = angularDrag;
						cara2.angularDrag = angularDrag;
						cara3.angularDrag = angularDrag;
						cara4.angularDrag = angularDrag;
						eslabon1.angularDrag = angularDrag;
						eslabon2.angularDrag = angularDrag;
						eslabon3.angularDrag = angularDrag;
				}
		}
