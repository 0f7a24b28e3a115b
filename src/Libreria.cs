/*
 * Static helpers that animate Unity components over time: colour pulses, fades, volume steps,
 * position sweeps and texture swaps. Most take a 0-to-1 factor from Mathf.PingPong(Time.time,
 * tiempo) / tiempo, so they keep no state and must be called every frame for the motion to
 * continue. AparecerObjeto is the exception: it keeps a SmoothDamp velocity in a static field
 * between calls. The instance Update uses one helper to switch gui1 between t1 and t2.
 */
using UnityEngine;

public class Libreria : MonoBehaviour {
 	public GUIText pepe;
	public Light luz;
	public static float tiempo;
	public GUITexture prueba;
	public GameObject kaka;
	public Texture t1;
	public Texture t2;
	/// <summary>
	/// Period in seconds for the hand texture swap; it divides the ping-pong value, so it must be
	/// above zero.
	/// </summary>
	public float t;
	public GUITexture gui1; 

	// Use this for initialization
	new public virtual void Start () {
	       		
	}
	
	// Update is called once per frame
	new public virtual void Update () {
		// Called every frame because the swap is computed from Time.time alone; if these calls
		// stop, the texture last set stays.
		CambiarTexturaManoIndicadora(gui1,t1,t2,t);
	}
      
	// ===========================================================
	//FUNCION PARA RESALTAR UN OBJETO
	// ===========================================================
	public static void  ResaltarObjeto ( Component objeto ,  float tiempo ,  Color color1 ,  Color color2  ){
	  	// a climbs from 0 to 1 over tiempo seconds and then falls back. With tiempo 2 and
	  	// Time.time 3, PingPong gives 1 and a is 0.5, so the colour sits halfway between color1
	  	// and color2. Only Light, GUITexture, GUIText and Renderer are handled; any other
	  	// component is left alone.
	  	float a;
	  	if (objeto is Light){
	  		print("Esto es Una luz");
	  		a = Mathf.PingPong(Time.time, tiempo) / tiempo;
	  		objeto.light.color = Color.Lerp(color1,color2, a);
	  	}
	  	else if (objeto is GUITexture)
	  	{
	  		print("Esto es Un Guitexture");
	  		a = Mathf.PingPong(Time.time, tiempo) / tiempo;
	  		objeto.guiTexture.color = Color.Lerp(color1,color2,a);
	  	}
	  	else if (objeto is GUIText){
	  		print("Esto es Un Guitext");
	  		a = Mathf.PingPong(Time.time, tiempo) / tiempo;
	  		objeto.guiText.color = Color.Lerp(color1,color2,a);
	  	}
	  	else if (objeto is Renderer){
	  		a = Mathf.PingPong(Time.time, tiempo) / tiempo;
	  		objeto.renderer.material.color = Color.Lerp(color1,color2,a);
	  	}
	  	
	} 	
	
	// ===========================================================
	//FUNCION PARA FUNDIR UN OBJETO
	// ===========================================================
	// velocity is kept between calls and each call starts from the current alpha, so calling it
	// every frame carries the fade on toward 0.
	static float velocity = 0.0f;
	public static void AparecerObjeto(Component objeto,float tiempo){
	  	if (objeto is Light){
	  		print("Esto es Una luz");
	  		 // velocity is a single static field, so every object faded through any branch shares
	  		 // it; fading two objects in the same frames gives each call the other's speed.
	  		 var a = Mathf.SmoothDamp(objeto.light.color.a, 0, ref velocity, tiempo);
	  		 var color = objeto.light.color;
	  		 color.a = a;
	  		 objeto.light.color = color;
	  	}
	  	else if (objeto is GUITexture)
	  	{
	  		print("Esto es Un Guitexture");
	  		 var b = Mathf.SmoothDamp(objeto.guiTexture.color.a, 0, ref velocity, tiempo);
	  		 var color2 = objeto.guiTexture.color;
	  		 color2.a = b;
	  		 objeto.guiTexture.color = color2;
	  	}
	  	else if (objeto is GUIText){
	  		print("Esto es Un Guitext");
	  		var c = Mathf.SmoothDamp(objeto.guiText.color.a, 0, ref velocity, tiempo);
	  		var color3 = objeto.guiText.color;
	  		color3.a = c;
	  		objeto.guiText.color = color3;
	  	}
	  	else if (objeto is Renderer){
	  		var d = Mathf.SmoothDamp(objeto.renderer.material.color.a, 0, ref velocity, tiempo);
	  		var color4 = objeto.renderer.material.color;
	  		color4.a = d;
	  		objeto.renderer.material.color = color4;
	  	}
	  	
	}
	
	// ===========================================================
	//FUNCION PARA AUMENTAR O DISMUNUIR VOLUMEN
	// ===========================================================
	public static void AumentarDisminuirSonido(GameObject sonido , string nombreAccion , float maximoVolumen){
		// Only these two exact strings do anything; any other nombreAccion leaves the volume
		// unchanged.
		if (nombreAccion == "Aumentar Sonido"){
			if (sonido.audio.volume < maximoVolumen){
				// The bound is checked before the step, so volume can end up to 0.001 past
				// maximoVolumen. Going from 0 to 1 takes 1000 calls, about 17 seconds at 60 calls
				// a second.
				sonido.audio.volume = sonido.audio.volume + 0.001f;
			}			
		}else if (nombreAccion == "Disminuir Sonido"){
			if (sonido.audio.volume > 0){
				sonido.audio.volume = sonido.audio.volume - 0.001f;
			}	
		}
	}
	
	// ===========================================================
	//FUNCION PARA MOVER UN OBJETO SUAVEMENTE
	// ===========================================================
	public static void MoverObjetoLerpEjeY(GameObject objeto,float posIni,float posFin,float tiempo){
	  	var t = Mathf.PingPong(Time.time, tiempo) / tiempo;
	  	// Only y moves; x and z are read again on each call. t 0 puts the object at posFin and t 1
	  	// at posIni, so at Time.time 0 it starts at posFin.
	  	objeto.transform.localPosition = Vector3.Lerp(new Vector3(objeto.transform.localPosition.x,posFin,objeto.transform.localPosition.z),new Vector3(objeto.transform.localPosition.x,posIni,objeto.transform.localPosition.z), t);
	}
	
	// ===========================================================
	//FUNCION PARA MOVER UN GUITEXTURE SUAVEMENTE
	// ===========================================================
	public static void MoverGuitextureLerp(GUITexture objeto,float posIniX,float posFinX,float posIniY,float posFinY,float posIniZ,float posFinZ,float tiempo){
		var t = Mathf.PingPong(Time.time, tiempo) / tiempo;
		// Sets all three coordinates outright and ignores where the texture was. As above, t 0 is
		// the final point and t 1 the initial one.
		objeto.transform.localPosition = Vector3.Lerp(new Vector3(posFinX,posFinY,posFinZ),new Vector3(posIniX,posIniY,posIniZ), t);
	
	}
	
	// ===========================================================
	//FUNCION PARA EFECTO DEL PERGAMINO
	// ===========================================================
	public static void EfectoAperturaPergamino(GUITexture objeto,float posIniX,float posFinX,float tamIniW,float tamFinW,float Yvelocity,float Xvelocity,float tiempo){
		// Yvelocity and Xvelocity are value parameters, so the speeds SmoothDamp writes into them
		// are lost on return. Each call computes one step from the caller's posIniX, tamIniW and
		// velocities.
		var newPosX = Mathf.SmoothDamp(posIniX, posFinX, ref Yvelocity , tiempo);
		var pixelInsetPos = objeto.guiTexture.pixelInset;
		pixelInsetPos.x = newPosX;
		objeto.guiTexture.pixelInset = pixelInsetPos;
		
		var newSizeW = Mathf.SmoothDamp(tamIniW,tamFinW, ref Xvelocity,tiempo);
		// The inset is read again after the x write, so setting the width keeps the new x.
		var pixelInsett = objeto.guiTexture.pixelInset;
		pixelInsett.width = newSizeW;
		objeto.guiTexture.pixelInset = pixelInsett;

	}
	
	// ===========================================================
	//FUNCION PARA RESALTAR TEXTURA DE ZOMBIES
	// ===========================================================
	public static void ResaltarTexturaZombie(GameObject objeto , Texture texturaA , Texture texturaB , float tiempo){
			float t = Mathf.PingPong(Time.time, tiempo) / tiempo;
			// result is 1 + 99t, so it passes 50 once t exceeds 49/99. With tiempo 2, texturaA
			// shows while Time.time modulo 4 is roughly between 0.99 and 3.01. At exactly 50
			// neither branch runs and the texture does not change.
			float result = Mathf.Lerp(1,100,t);
			if (result > 50 && result <= 100 ){
				objeto.renderer.material.mainTexture = texturaA;
			}
			else if (result >= 1 && result < 50){
				objeto.renderer.material.mainTexture = texturaB;
			}
	}
	
	// ===========================================================
	//FUNCION PARA RESALTAR TEXTURA DE LA MANO
	// ===========================================================
	
	public static void CambiarTexturaManoIndicadora(GUITexture objeto , Texture texturaGrande , Texture texturaChica , float tiempo){
			float t = Mathf.PingPong(Time.time, tiempo) / tiempo;
			float result = Mathf.Lerp(1,100,t);
			// With Update calling this each frame, result is logged once per frame.
			print(result);
			if (result > 50 && result <= 100 ){
				objeto.guiTexture.texture = texturaGrande;
		}
		else if (result >= 1 && result < 50){
			objeto.guiTexture.texture = texturaChica;
		}
	}
}
