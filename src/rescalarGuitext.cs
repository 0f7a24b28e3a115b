/*
 * Scales the GUIText on the same GameObject once, in Start, to fit the current screen. Its font
 * size and pixel offset are multiplied by screen width over 800 and screen height over 480. Start
 * must store the screen size in rex and rey before the two scaling methods run.
 */
using System;

[System.Serializable]
public class rescalarGuitext : UnityEngine.MonoBehaviour {
	
	public float rex;
	public float rey;
	public float vresolucionminimaX;
	public float vresolucionminimaY;
	
	public rescalarGuitext() {
		this.vresolucionminimaX = 800;
		this.vresolucionminimaY = 480;
	}
	
	public virtual void escalartamanoTextura() {
		// Only the width ratio is used. On a 1600-wide screen, size 20 becomes 1600*20/800 = 40,
		// and the int cast truncates toward zero.
		this.GetComponent<UnityEngine.GUIText>().fontSize = (int) (this.rex * this.GetComponent<UnityEngine.GUIText>().fontSize / this.vresolucionminimaX);
	}
	
	public virtual void escalarposicionTextura() {
		float nuevoX = this.rex * this.GetComponent<UnityEngine.GUIText>().pixelOffset.x / this.vresolucionminimaX;
		UnityEngine.Vector2 desplazamiento = this.GetComponent<UnityEngine.GUIText>().pixelOffset;
		desplazamiento.x = nuevoX;
		this.GetComponent<UnityEngine.GUIText>().pixelOffset = desplazamiento;
		float nuevoY = this.rey * this.GetComponent<UnityEngine.GUIText>().pixelOffset.y / this.vresolucionminimaY;
		desplazamiento = this.GetComponent<UnityEngine.GUIText>().pixelOffset;
		desplazamiento.y = nuevoY;
		this.GetComponent<UnityEngine.GUIText>().pixelOffset = desplazamiento;
	}
	
	public virtual void Start() {
		this.rex = ((float) UnityEngine.Screen.width);
		this.rey = ((float) UnityEngine.Screen.height);
		this.escalartamanoTextura();
		this.escalarposicionTextura();
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
}
