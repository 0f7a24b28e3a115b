/*
 * Stretches and moves the GUITexture on the same GameObject once, in Start, so its pixel inset
 * follows the current screen. Start stores the screen size in rex and rey, then runs the size step
 * and then the position step. Each step scales x-type values by rex/800 and y-type values by
 * rey/480, one axis at a time.
 */
using System;

[System.Serializable]
public class rescalarTextura : UnityEngine.MonoBehaviour {
	
	public float rex;
	public float rey;
	public float vresolucionminimaX;
	public float vresolucionminimaY;
	private int p;
	
	public rescalarTextura() {
		this.vresolucionminimaX = 800;
		this.vresolucionminimaY = 480;
	}
	
	public virtual void escalartamanoTextura() {
		float nuevoAncho = this.rex * this.GetComponent<UnityEngine.GUITexture>().pixelInset.width / this.vresolucionminimaX;
		// Rect is a struct, so the inset is copied, edited and assigned back whole. Assigning
		// pixelInset.width directly would not compile.
		UnityEngine.Rect recuadro = this.GetComponent<UnityEngine.GUITexture>().pixelInset;
		recuadro.width = nuevoAncho;
		this.GetComponent<UnityEngine.GUITexture>().pixelInset = recuadro;
		// On a 960-high screen, an inset 100 high becomes 960*100/480 = 200.
		float nuevoAlto = this.rey * this.GetComponent<UnityEngine.GUITexture>().pixelInset.height / this.vresolucionminimaY;
		recuadro = this.GetComponent<UnityEngine.GUITexture>().pixelInset;
		recuadro.height = nuevoAlto;
		this.GetComponent<UnityEngine.GUITexture>().pixelInset = recuadro;
	}
	
	public virtual void escalarposicionTextura() {
		float nuevoX = this.rex * this.GetComponent<UnityEngine.GUITexture>().pixelInset.x / this.vresolucionminimaX;
		UnityEngine.Rect recuadro = this.GetComponent<UnityEngine.GUITexture>().pixelInset;
		recuadro.x = nuevoX;
		this.GetComponent<UnityEngine.GUITexture>().pixelInset = recuadro;
		float nuevoY = this.rey * this.GetComponent<UnityEngine.GUITexture>().pixelInset.y / this.vresolucionminimaY;
		recuadro = this.GetComponent<UnityEngine.GUITexture>().pixelInset;
		recuadro.y = nuevoY;
		this.GetComponent<UnityEngine.GUITexture>().pixelInset = recuadro;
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
