/*
 * Tracks presses on a camera-rotation button through static flags. A press or a drag inside the
 * button sets rotandoCamara and resets the timer. Leaving the button starts a countdown that
 * clears rotandoCamara once valorTiempoRotarCamaraManual seconds pass with no further drag. Touch
 * presses remember the finger that began them, so drags by other fingers change nothing.
 */
using UnityEngine;

[System.Serializable]
public class botonRotarCamara : MonoBehaviour {
	
	public static bool haTocadoConRaton;
    public static bool tocoBotonRotarCamara;
    public static bool haSoltado;
    public static bool camaraMoviendose;
    public static int IdDedo;
	public static Animator animRotarCamara;
	
	public UnityEngine.UI.Text texto;
	public UnityEngine.UI.Text texto1;
	public UnityEngine.UI.Text texto2;
	public UnityEngine.UI.Text texto3;
	
	public static bool activarCronometro;
	public float valorTiempoRotarCamaraManual;
	public static float tiempoRotarCamaraManual;
	public static bool rotandoCamara;
	public static float timer;
	
	/// <summary>
	/// Adds this frame's delta to the shared timer and returns 0 until the timer reaches
	/// segundosEspera, then returns the timer itself. With a 2-second wait it returns 0 at first
	/// and about 2.01 once the timer crosses 2.
	/// </summary>
	public virtual float cronometro(float segundosEspera)
    {           
            
            timer += Time.deltaTime;
            return timer < segundosEspera ? 0 : timer;
    }
	
	public virtual void Start () {
	animRotarCamara= this.GetComponent(typeof(Animator)) as Animator;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(activarCronometro==true){
			if(cronometro(tiempoRotarCamaraManual)>=tiempoRotarCamaraManual){
				rotandoCamara=false;
				activarCronometro=false;
			}
		}
		
		// Pressing J replays the explanation animation.
		if(Input.GetKey(KeyCode.J)){
			this.GetComponent<Animator>().Play("Animacion Esplicar Rotar Camara");
		}
	}
	
	
	
	public virtual void HaTocadoEnBotonRotarCamara(){
		
		// The mouse path applies only when there are no touches and the button went down this
		// frame. Otherwise the same state is reset, and the finger whose touch began this frame is
		// remembered, with the last such touch winning.
		if(Input.touchCount==0 && Input.GetMouseButtonDown(0)){
			
			tocoBotonRotarCamara=true;
			haTocadoConRaton=true;
			activarCronometro=false;
			rotandoCamara= true;
			haSoltado=false;
			tiempoRotarCamaraManual=valorTiempoRotarCamaraManual;
			timer=0;
			
		}else {
			
			tocoBotonRotarCamara=true;
			haTocadoConRaton=false;
			activarCronometro=false;
			rotandoCamara= true;
			haSoltado=false;
			tiempoRotarCamaraManual=valorTiempoRotarCamaraManual;
			timer=0;
			
			foreach (Touch touch in Input.touches) {
           
           if(touch.phase == TouchPhase.Began){
				 IdDedo= touch.fingerId;
			 }
			}
		}
		
	}
	
	
	public virtual void SeEstaMoviendoDentro(){
		
		if(haTocadoConRaton==true){
			
			camaraMoviendose=true;
			activarCronometro=false;
			rotandoCamara= true;
			haSoltado=false;
			tiempoRotarCamaraManual=valorTiempoRotarCamaraManual;
			timer=0;
		
		} else if(System.Array.Exists(Input.touches, t => t.fingerId==IdDedo)){
			
			camaraMoviendose=true;
			activarCronometro=false;
			rotandoCamara= true;
			haSoltado=false;
			tiempoRotarCamaraManual=valorTiempoRotarCamaraManual;
			timer=0;
			haTocadoConRaton=false;
			
			}
		
	}
	
	/// <summary>
	/// Stops movement and starts the countdown that Update uses to clear rotandoCamara.
	/// </summary>
	public virtual void HaSalidoDeBotonRotarCamara(){
		
		camaraMoviendose=false;
		tocoBotonRotarCamara=false;
		activarCronometro=true;
		haSoltado=true;
		
	}
}
