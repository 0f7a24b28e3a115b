/*
 * Drives a run button that also works as a camera-rotation swipe. Pressing it starts the run
 * animation and, when no action is under way, hands the pressing finger to botonRotarCamara.
 * Movement events then add up that finger's deltaPosition, and a long enough horizontal drag
 * starts one camera rotation per press. Release stops both. The C key runs without arming the
 * swipe, and the static flags set in the handlers are consumed in Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class PulsarEnBotonMovimientosEspeciales : MonoBehaviour {
	public Button botonMovimientoEspecial;
	public Image rotarCamara;
	public static bool tocaBotonMovimientoEspecial;
	public static bool haTocadoBotonMovimientoEspecial;
	public static bool seEstaMoviendoEnBotonMovimientoEspecial;
	public static bool haSoltadoEnBotonMovimientoEspecial;
	public bool haPulsadoEnFlechaIzquierdaEsquivar;
	public bool haPulsadoEnFlechaDerechaEsquivar;
	public Text text;
	public Image flechaDerechaEsquivar;
	public Image flechaIzquierdaEsquivar;
	public int IdDedoGolpes;
	public GameObject zombieGordo;
	public Transform tranforZombieGordo;
	public float desplaIzquierda;
	public float desplaDerecha;
	public bool teclaCorrer;
	public static bool corriendo;
	
	/// <summary>
	/// Scales a pixel threshold set for an 800-pixel-wide screen to the current width. Both
	/// direction cases share the formula, so the sign comes from desplaMax, and any other direction
	/// string gives 0. Example: width 1600, desplaMax -40, resolucionMinima 800 gives 800*-40/1600
	/// = -20.
	/// </summary>
	public virtual float  CambiarDesplazamientoEjeXSegunPantallayDireccion ( string  direccionDesplazamiento ,float  desplaMax ,float  resolucionMinima  ){
		float pantalla = Screen.width;
		float desplazamiento = 0;
		switch(direccionDesplazamiento){
			case "Derecha":
				desplazamiento = (resolucionMinima*desplaMax)/pantalla;
				break;
			case "Izquierda":
				desplazamiento = (resolucionMinima*desplaMax)/pantalla;
				break;
		}
		return desplazamiento;
	}
	
	
	public virtual void  HaPulsadoBotonMovimientEspecial (){
		tocaBotonMovimientoEspecial= true;
		haTocadoBotonMovimientoEspecial = true;
		Jugabilidad.animPersonaje.SetBool("EstaCorriendo",true);
		corriendo = true;
		if(!Jugabilidad.enAccion){
			botonRotarCamara.tocoBotonRotarCamara = true;
			botonRotarCamara.haTocadoConRaton=false;
			botonRotarCamara.tiempoRotarCamaraManual = 1;
			// Takes the fingerId of a touch that began this frame; if several began, the last one
			// in Input.touches wins.
			foreach (var touch  in Input.touches){
				if( touch.phase == TouchPhase.Began)
				{
					botonRotarCamara.IdDedo = touch.fingerId;
				}
			}
		}
	}
	public virtual void  SeEstaMoviendoDelBotonMovimientEspecial (){
		seEstaMoviendoEnBotonMovimientoEspecial = true;
	}
	
	public virtual void  HaSalidoDelBotonMovimientEspecial (){
		tocaBotonMovimientoEspecial= true;
	}
	public virtual void  HaSoltadoBotonMovimientEspecial (){
		tocaBotonMovimientoEspecial= false;
		// Clearing the accumulated drag lets the next press start measuring from zero.
		desplazamiento = new Vector2(0, 0);
		Jugabilidad.animPersonaje.SetBool("EstaCorriendo",false);
		corriendo = false;
		if(!Jugabilidad.enAccion){
			botonRotarCamara.tocoBotonRotarCamara = false;
			botonRotarCamara.camaraMoviendose = false;
			botonRotarCamara.activarCronometro = true;
		}
	}
	public Vector2 desplazamiento;
	public Transform rotador;
	public bool canSwipe;
	public Vector2 inicPos;
	public int slidetime;
	public virtual void  gestoBtonB ( Vector2  SlidePos  ){
		if(!Jugabilidad.enAccion){
			botonRotarCamara.camaraMoviendose = true;
			if(System.Array.Exists(Input.touches, t => t.fingerId==botonRotarCamara.IdDedo)){
				// canSwipe is set in Update after a press and cleared here, so a single press
				// triggers at most one rotation, whether the drag goes left or right.
				if(canSwipe==true){
				if(SlidePos.x > desplaDerecha){
						botonRotarCamara.activarCronometro = false;
						botonRotarCamara.rotandoCamara = true;
						botonRotarCamara.timer = 0;
						botonRotarCamara.camaraMoviendose = true;
						botonRotarCamara.haTocadoConRaton = false;
						slidetime=0;
						canSwipe=false;
					}else if(SlidePos.x < desplaIzquierda){
						botonRotarCamara.activarCronometro = false;
						botonRotarCamara.rotandoCamara = true;
						botonRotarCamara.timer = 0;
						botonRotarCamara.camaraMoviendose = true;
						botonRotarCamara.haTocadoConRaton = false;
						slidetime=0;
						canSwipe=false;
					}
				
				}
			}}
	}
	
	public virtual void  Start (){
		rotarCamara = (Image)GameObject.Find("Rotar Camara").GetComponent(typeof(Image));
		tocaBotonMovimientoEspecial = false;
		haTocadoBotonMovimientoEspecial = false;
		tranforZombieGordo = zombieGordo.transform;
		desplaIzquierda = CambiarDesplazamientoEjeXSegunPantallayDireccion("Izquierda",-40,800);
		desplaDerecha = CambiarDesplazamientoEjeXSegunPantallayDireccion("Derecha",40,800);
		corriendo = false;
	}
	public virtual void  Update (){
		if((haTocadoBotonMovimientoEspecial==true)&&(teclaCorrer==false)){
			// If no touch has the stored fingerId, Array.Find returns a default Touch whose
			// deltaPosition is zero.
			inicPos = System.Array.Find(Input.touches, t => t.fingerId==botonRotarCamara.IdDedo).deltaPosition;
			print ("inicPos"+inicPos);
			canSwipe=true;
			haTocadoBotonMovimientoEspecial = false;
		}
		if(seEstaMoviendoEnBotonMovimientoEspecial == true){
			// Adds this frame's delta to the running total, so the swipe threshold is measured
			// over the whole drag rather than over a single frame.
			desplazamiento=desplazamiento+System.Array.Find(Input.touches, t => t.fingerId==botonRotarCamara.IdDedo).deltaPosition;
			gestoBtonB(desplazamiento);
			seEstaMoviendoEnBotonMovimientoEspecial = false;
		}
		// The keyboard path sets teclaCorrer, which keeps the swipe from being armed above, and it
		// leaves botonRotarCamara untouched.
		if(Input.GetKeyDown(KeyCode.C)){
			tocaBotonMovimientoEspecial= true;
			haTocadoBotonMovimientoEspecial = true;
			Jugabilidad.animPersonaje.SetBool("EstaCorriendo",true);
			teclaCorrer = true;
			corriendo = true;
		}
		if(Input.GetKeyUp(KeyCode.C)){
			tocaBotonMovimientoEspecial= false;
			haTocadoBotonMovimientoEspecial = false;
			Jugabilidad.animPersonaje.SetBool("EstaCorriendo",false);
			teclaCorrer = false;
			corriendo = false;
		}
	}//FIn Update
}//Fin PulsarEnBotonMovimientosEspeciales
