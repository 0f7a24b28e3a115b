/*
 * Click handler that sets a static flag shared by all instances; nothing here clears it.
 */
using UnityEngine;

[System.Serializable]
public class PulsaEnFlechaEstadistica : MonoBehaviour {
	public static bool haPulsadoFlechaEstadisticas = false;
	
	public void HaPulsadoFlechaEstadisticas() {
		haPulsadoFlechaEstadisticas = true;
	}
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
