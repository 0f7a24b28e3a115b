/*
 * On each frame, decides whether the objects held by generalZombieGordo and generalZombieGordo1
 * are behind SeltanixPersoanje.personaje and stores the answer in a static flag.
 */
using UnityEngine;

[System.Serializable]
public class campoVisionPersonaje : MonoBehaviour {
	
	public static bool fueraCampoVisionPersonaje = false;
	
	public void Start () {
	
	}
	
	public void Update () {
		Vector3 puntoAérERcicioNivelNoro = SeltanixPersoanje.personaje.transform.InverseTransformPoint(generalZombieGordo.zombieGordo.transform.position);
		
		Vector3 puntoAérERcicioNivelNoro2 = SeltanixPersoanje.personaje.transform.InverseTransformPoint(generalZombieGordo1.zombieGordo.transform.position);
		
		// In local space, positive z is in front. If either object is in front, the flag is
		// cleared. For z = -2 and 0 the flag is set. If both are exactly 0, it keeps its last
		// value.
		if (puntoAérERcicioNivelNoro.z > 0 || !(puntoAérERcicioNivelNoro2.z <= 0))
		{
			fueraCampoVisionPersonaje = false;
		}
		else
		{
			if (puntoAérERcicioNivelNoro.z < 0 || !(puntoAérERcicioNivelNoro2.z >= 0))
			{
				fueraCampoVisionPersonaje = true;
			}
		}
	}
}
