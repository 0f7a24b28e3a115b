/*
 * Scrolls the material's vertical texture offset back and forth between 0 and
 * desplazamientoPublico over tiempo seconds, keeping the horizontal offset unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Publico : MonoBehaviour {
	public float tiempo;
	public float desplazamientoPublico;

	void Start () {
		
	}
	
	void Update () {
		float excentricidad = Mathf.PingPong (Time.time,tiempo)/tiempo;
		float posicion = Mathf.Lerp (0,desplazamientoPublico,excentricidad);
		renderer.material.mainTextureOffset = new Vector2(renderer.material.mainTextureOffset.x, posicion);
	}
}
