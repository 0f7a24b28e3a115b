/*
 * Rescales the transform of the UI Text on the same GameObject once, in Start. Its local scale and
 * world position are multiplied by screen width over 800 on x and screen height over 480 on y.
 * Start fills rex and rey before calling the scale step and then the position step. Both steps
 * change x, then y, and leave z as it was.
 */
using System;

[System.Serializable]
public class rescalarTexturaUI : UnityEngine.MonoBehaviour {
	
	public float rex;
	public float rey;
	public float vresolucionminimaX;
	public float vresolucionminimaY;
	private int p;
	
	public rescalarTexturaUI() {
		this.vresolucionminimaX = 800;
		this.vresolucionminimaY = 480;
	}
	
	public virtual void escalartamanoTextura() {
		float nuevaEscalaX = this.rex * ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale.x / this.vresolucionminimaX;
		// Vector3 is a struct, so the copy is edited and written back whole. This keeps z
		// untouched.
		UnityEngine.Vector3 escala = ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale;
		escala.x = nuevaEscalaX;
		((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale = escala;
		float nuevaEscalaY = this.rey * ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale.y / this.vresolucionminimaY;
		escala = ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale;
		escala.y = nuevaEscalaY;
		((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.localScale = escala;
	}
	
	public virtual void escalarposicionTextura() {
		// The world-space position is scaled about the world origin, not about the parent or the
		// screen centre. An x of 400 on a 1600-wide screen becomes 1600*400/800 = 800.
		float nuevoX = this.rex * ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position.x / this.vresolucionminimaX;
		UnityEngine.Vector3 posicion = ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position;
		posicion.x = nuevoX;
		((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position = posicion;
		// This reads the position again after x was written back, so only y changes here.
		float nuevoY = this.rey * ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position.y / this.vresolucionminimaY;
		posicion = ((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position;
		posicion.y = nuevoY;
		((UnityEngine.UI.Text) this.GetComponent(typeof(UnityEngine.UI.Text))).transform.position = posicion;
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
