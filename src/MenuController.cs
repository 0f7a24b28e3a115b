/*
 * Drives an options menu by touch. Each frame Update calls recorreOpciones, which works in a fixed
 * order: it pulses the selected entry, lets a vertical drag on "Cilindro.2" spin the cylinder and
 * choose an option from its X angle, reads horizontal swipes that start on "Letras tablon" to step
 * the audio or language value, and then applies the current value. These steps share indiceOpc,
 * indOpcValAudio, indOpcValIdioma, canSwipe and inicPos.
 */
using UnityEngine;

public class MenuController : MonoBehaviour {
	
	public float velocidadPosicion=1.4f;
	public float velocidadRotacion=1.4f;
	public GameObject caraAudio;
	public GameObject caraIdioma;
	public GameObject caraVolver;
	public GUITexture pulsaAtras;
	public GameObject cilindro;
	public Vector3 fromdirection=new Vector3(0,0,0);
	public Vector3 todirection=new Vector3(360,0,0);
	private Vector3 posicionTutorial=new Vector3(-25.3f,13.48f,4.7f);
	private Vector3 rotacionTutorial=new Vector3(48.22f,10.3f,5);
	private Vector3 posicionMenuPrincipal=new Vector3(-19.85f,14.25f,-0.29f);
	private Vector3 rotacionMenuPrincipal=new Vector3(0,285,0);
	private Vector3 posicionOpciones=new Vector3(-19.79f,9.49f,-0.81f);
	private Vector3 rotacionOpciones=new Vector3(6.59f,287.74f,355.97f);
	private string opcion="Z";
	private int n;
	public bool activate=true;
	public GameObject sonidoAtras; bool suenaAtras;
	public GameObject sonidoCambio;
	public GameObject sonidoEntrar;
	public GameObject coliseo;
	public GameObject transiciones;
	public bool entranuevojuego;
	public GameObject[] camPersonajes;
	public GameObject[] personajes;
	
	public int indicePer;
	public Renderer[] itemsOpciones;
	public int indiceOpc;
	public int indiceOpcOld;
	public GameObject menuOpciones;
	public Renderer letrasTablon;
	public bool enOpciones=false;
	public GameObject rodillo;
	public Texture[] valoresAudio;
	public Texture[] valoresIdioma;
	public Texture valorAtras;
	public bool IterMenuPrincOpc=true;
	public bool IterSubMenuOpc=false;
	private int indOpcValAudio=0;
	private int indOpcValIdioma=0;

	public int menuLevel=0;
	public float tiempo=0.3f;
	public Color color0=Color.grey;
	public Color color1=Color.white;
	public bool canSwipe;
	public Vector2 inicPos;
	public int slidetime=0;
	
	/// <summary>
	/// slidetime counts Moved events and is reset only when a swipe fires, so a swipe needs five of
	/// them (the 5th). canSwipe then blocks further swipes until a touch ends. Direction compares x
	/// with inicPos: left lowers the value of option 0 or 1, clamped at 0, and right raises it.
	/// </summary>
	private void gestoSubMenuOpciones(Vector2 SlidePos){
		slidetime++;
		if(slidetime>=5 && canSwipe){
			canSwipe=false;
			slidetime=0;
			if(SlidePos.x<inicPos.x){
				if(indiceOpc==0){
					indOpcValAudio=Mathf.Max(0, indOpcValAudio-1);
				}else if(indiceOpc==1){
					indOpcValIdioma=Mathf.Max(0, indOpcValIdioma-1);
				}
			}else if(SlidePos.x>inicPos.x){
				if(indiceOpc==0){
					indOpcValAudio+=1;
				}else if(indiceOpc==1){
					indOpcValIdioma+=1;
				}
			}
		}
	}
	/// <summary>
	/// inicPos is updated only when a touch begins over "Letras tablon". The apply step runs after
	/// the loop on every frame, even when there are no touches.
	/// </summary>
	private void moverseSubMenuOpciones(){
		foreach(Touch item in Input.touches){
			if(item.phase==TouchPhase.Began){
				RaycastHit hit=new RaycastHit();
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if(Physics.Raycast(ray, out hit, 10000)){
					if(hit.collider.gameObject.name=="Letras tablon"){
						inicPos=item.position;
					}
				}
			}else if(item.phase==TouchPhase.Moved){
				gestoSubMenuOpciones(item.position);
			}else if(item.phase==TouchPhase.Ended){
				canSwipe=true;
			}
		}
		actIndSubMenuOpcAdecuadoYejecutaAccion();
	}
	
	private void recorreOpciones(){  
		resaltarBotonOpc();
		actIndiceOpcYMovRodillo();
		moverseSubMenuOpciones();

	}
	
	/// <summary>
	/// An X angle from 320 to 357 selects audio (0), and 270 to 316 selects language (1). For
	/// example, 300 gives 1. Angles in the gaps, such as 318, leave indiceOpc as it was.
	/// </summary>
	private void verSubMenuOpciones(){
		if(cilindro.transform.localEulerAngles.x>=320 && cilindro.transform.localEulerAngles.x<=357){
			indiceOpc=0;
			letrasTablon.active=true;
		}else if(cilindro.transform.localEulerAngles.x>=270 && cilindro.transform.localEulerAngles.x<=316){
			indiceOpc=1;
			letrasTablon.active=true;
		}
		previsualizarOpcSubMenu();
	}
	
	private void previsualizarOpcSubMenu(){
		switch(indiceOpc){
		case 0:
			letrasTablon.renderer.material.mainTexture=valoresAudio[indOpcValAudio];
			letrasTablon.material.color=color1;
			break;
		case 1:
			letrasTablon.renderer.material.mainTexture=valoresIdioma[indOpcValIdioma];
			letrasTablon.material.color=color1;
			break;
		case 2:
			letrasTablon.renderer.material.mainTexture=valorAtras;
			letrasTablon.material.color=color1;
			break;
		}
	}
	/// <summary>
	/// A value of 0 sets the listener volume and 1 sets it to zero. Any other value leaves the
	/// volume unchanged.
	/// </summary>
	private void onOffSound(){
		switch(indOpcValAudio){
		case 0:
			AudioListener.volume = 100;
			break;
		case 1:
			AudioListener.volume = 0;
			break;
		}
	}

	/// <summary>
	/// This runs every frame, so the audio setting is re-applied continuously. Index 2 clears
	/// activate, and nothing here sets it back.
	/// </summary>
	private void actIndSubMenuOpcAdecuadoYejecutaAccion(){
		switch(indiceOpc){
		case 0:
			letrasTablon.renderer.material.mainTexture=valoresAudio[indOpcValAudio];
			onOffSound();
			break;
		case 1:
			letrasTablon.renderer.material.mainTexture=valoresIdioma[indOpcValIdioma];
			break;
		case 2:
			letrasTablon.renderer.material.mainTexture=valorAtras;
			activate=false;
			break;
		}
	}

	/// <summary>
	/// The drag rotates the cylinder about X by the negative vertical delta, so dragging upward
	/// turns it backward. indiceOpcOld keeps the index from before this drag step.
	/// </summary>
	private void actIndiceOpcYMovRodillo(){
		foreach(Touch item in Input.touches){
			if(item.phase==TouchPhase.Moved){
				RaycastHit hit=new RaycastHit();
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
				if(Physics.Raycast(ray, out hit, 10000)){
					if(hit.collider.gameObject.name=="Cilindro.2"){
						indiceOpcOld=indiceOpc;
						cilindro.transform.Rotate(-item.deltaPosition.y*1, 0, 0);
						verSubMenuOpciones();
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Every item is reset to color0, and then only the selected one pulses. PingPong/tiempo runs
	/// 0→1→0; with tiempo 0.3 and Time.time 0.45, PingPong gives 0.15, so lerp is 0.5, halfway
	/// between the colors.
	/// </summary>
	private void resaltarBotonOpc(){
		for(int i=0; i<=itemsOpciones.Length-1; i++){
			itemsOpciones[i].material.color=color0;
		}
		var lerp = Mathf.PingPong(Time.time, tiempo) / tiempo;
		itemsOpciones[indiceOpc].material.color=Color.Lerp(color0, color1, lerp);
	}
	
	/// <summary>
	/// The back sound starts muted and the back-prompt texture starts hidden.
	/// </summary>
	void Start () {
		sonidoAtras.audio.mute=true;
		pulsaAtras.enabled=false;
	}
	
	void Update () {
		recorreOpciones();
	}
}
