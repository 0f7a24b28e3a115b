/*
 * Opens a tutorial on a lectern while the player stands in this trigger. The action button starts
 * a coroutine that hides the gameplay HUD, starts moving the character camera toward a fixed
 * viewpoint and, one second later, shows the paged menu. While the menu is open, Update calls
 * CambiarDePagina and ActivaDesactivarLupa every frame and then clamps the Main Camera to a small
 * box. The back button calls SalirDeAtrilTutorial, which undoes those steps. State is passed
 * through static flags on Jugabilidad, CamaraPersonaje, PulsarEnBotonAccion, pulsaEnBotonAtras and
 * menuPausa.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class collAtrilTutorial : MonoBehaviour {
	public Button botonAccion;
	public Button botonOk;
	public bool enCollAtrilTutorial;
	public bool moverCamaraAAtrilTutorial;
	public bool enMenuAtrilTutorial;
	public bool seEstaMoviendo;
	public bool estaEnLupa;
	public bool haPulsadoEnLupa;
	public Transform posicionCamaraAtrilTutorial;
	public Transform lookAtAtrilTutorial;
	public GameObject atrilTutorial;
	public GameObject menuAtrilTutorial;
	public GameObject camara;
	public GUIText numeroPaginas;
	public GUITexture flechaSiguiente;
	public GUITexture flechaAnterior;
	public GUITexture flechaFinal;
	public GUITexture flechaPrincipio;
	public GUITexture botonLupa;
	/// <summary>
	/// Zero-based index into paginasTutorial of the page shown. The label shows it plus one, so
	/// index 0 of 5 pages reads "1 / 5".
	/// </summary>
	public int contNumeroPaginas;
	/// <summary>
	/// Flips between 0 and 1 on each release over the magnifier button: 0 means the next release
	/// enters zoom, 1 means it leaves.
	/// </summary>
	public int cont;
	public float velocidadRotacionManual;
	public Texture[] paginasTutorial;
	public Texture botonLupaPulsado;
	public Texture botonLupaSinPulsar;
	public GameObject camaraAtril;
	public GUIText valorX;
	public GUIText valorY;
	// Use this for initialization
	public collAtrilTutorial(){
		velocidadRotacionManual=50;
	}
	/// <summary>
	/// Only objects tagged "Player" count. enCollAtrilTutorial gates all input handling in Update.
	/// </summary>
	void OnTriggerEnter(Collider collplayer){
		if(collplayer.gameObject.tag=="Player"){
			enCollAtrilTutorial=true;
			Jugabilidad.enAlgunCollider=true;
		}
	}
	void OnTriggerExit(Collider collplayer){
		if(collplayer.gameObject.tag=="Player"){
			enCollAtrilTutorial=false;
			Jugabilidad.enAlgunCollider=false;
		}
	}
	/// <summary>
	/// The HUD is hidden at once and the camera starts moving. The menu, page label, magnifier and
	/// OK button appear only after the one-second wait, while Update keeps moving the camera.
	/// </summary>
	public virtual IEnumerator EntrarEnAtrilTutorial () {
		CamaraPersonaje.perseguirPersonaje=false;
		moverCamaraAAtrilTutorial=true;
		botonAccion.image.enabled=false;
		Jugabilidad.joystick.active=false;
		Jugabilidad.botonesBarraVida.active=false;
		Jugabilidad.botonPausa.active=false;
		Jugabilidad.botonPociones.active=false;
		Jugabilidad.numeroPociones.active=false;
		Jugabilidad.botonMovimientosEspeciales.active=false;
		// The arrow object is hidden only when the selected weapon's sprite is named "Arco".
		// SalirDeAtrilTutorial shows it again under the same check.
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name=="Arco"){
			sincronizarEquipo.flecha.active=false;
		}
		yield return new WaitForSeconds(1);
		enMenuAtrilTutorial=true;
		numeroPaginas.active=true;
		menuAtrilTutorial.active=true;
		botonLupa.active=true;
		botonOk.image.enabled=true;
	}
	public virtual void SalirDeAtrilTutorial () {
		// Cancels a pending EntrarEnAtrilTutorial, so that leaving within its one-second wait does
		// not let its delayed steps reopen the menu.
		StopAllCoroutines();
		botonOk.image.enabled=false;
		enMenuAtrilTutorial=false;
		menuAtrilTutorial.active=false;
		botonLupa.active=false;
		numeroPaginas.active=false;
		moverCamaraAAtrilTutorial=false;
		estaEnLupa=false;
		CamaraPersonaje.perseguirPersonaje=true;
		Jugabilidad.joystick.active=true;
		Jugabilidad.botonesBarraVida.active=true;
		Jugabilidad.botonPausa.active=true;
		Jugabilidad.botonPociones.active=true;
		Jugabilidad.numeroPociones.active=true;
		Jugabilidad.botonMovimientosEspeciales.active=true;
		botonAccion.image.enabled=true;
		if(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name=="Arco"){
			sincronizarEquipo.flecha.active=true;
		}
		// Puts the character camera's field of view back to 40, the same value the non-zoomed
		// state uses.
		Jugabilidad.camaraPersonaje.camera.fieldOfView=40;
		Jugabilidad.moverPersonaje=true;
		
		
		((sincronizarEquipo)GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).mostrarArmaEquipada(sincronizarEquipo.cont);

		botonAccion.image.enabled=true;
	}
	/// <summary>
	/// The magnifier is a press-then-release button. A press marks haPulsadoEnLupa and shows the
	/// pressed texture, and a release over the button toggles zoom through cont. A drag while
	/// zoomed and not pressing the button pans the camera opposite to the finger at 0.001 units per
	/// pixel, so a 100 px drag to the right moves it 0.1 units left in its own space.
	/// </summary>
	public virtual void ActivaDesactivarLupa () {
		foreach(var touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				if(botonLupa.HitTest(touch.position)&&botonLupa.active==true){
					botonLupa.texture=botonLupaPulsado;
					haPulsadoEnLupa=true;
				}
			}
			if(touch.phase == TouchPhase.Moved){
				if(estaEnLupa==true && haPulsadoEnLupa==false){
					Vector2 deltaPosition=touch.deltaPosition;
					seEstaMoviendo=true;
					camara.transform.Translate(-deltaPosition.x*0.001f,-deltaPosition.y*0.001f,0,Space.Self);
					valorX.text=string.Empty+camara.transform.localPosition.x;
					valorY.text=string.Empty+camara.transform.localPosition.y;
				}else if(!botonLupa.HitTest(touch.position)){
					haPulsadoEnLupa=false;
					botonLupa.texture=botonLupaSinPulsar;
				}
			}
			if(touch.phase == TouchPhase.Ended){
				seEstaMoviendo=false;
				if(botonLupa.HitTest(touch.position)&&botonLupa.active==true){
					if(cont==0){
						cont++;
						estaEnLupa=true;
					}else if(cont==1){
						estaEnLupa=false;
						cont=0;
						botonLupa.texture=botonLupaSinPulsar;
					}
					haPulsadoEnLupa=false;
				}
			}
		}
		// The button stays hidden during a pan. A pan's ending touch clears seEstaMoviendo, but
		// the button becomes active again only here, after the loop, so releasing a pan over the
		// button does not toggle zoom.
		if(seEstaMoviendo==true){
			botonLupa.active=false;
		}else if(seEstaMoviendo==false){
			botonLupa.active=true;
		}
		
		// These settings are reapplied on every call. Zoom hides the menu and OK button, narrows
		// the field of view from 40 to 30, and stops Update from pulling the character camera back
		// to the viewpoint, so a pan is not undone.
		if(estaEnLupa==true){
			menuAtrilTutorial.active=false;
			numeroPaginas.active=false;
			moverCamaraAAtrilTutorial=false;
			camara.camera.fieldOfView=30;
			botonOk.image.enabled=false;
		}else if(estaEnLupa==false){
			menuAtrilTutorial.active=true;
			numeroPaginas.active=true;
			camara.camera.fieldOfView=40;
			moverCamaraAAtrilTutorial=true;
			botonOk.image.enabled=true;
		}
	}
	
	/// <summary>
	/// Sounds play on touch Began and pages change on Ended, and only while the menu is active. The
	/// error sound means no move is possible: with 5 pages at index 4, next or final plays the
	/// error sound and the release leaves the page unchanged.
	/// </summary>
	public virtual void CambiarDePagina () {
		foreach(var touch in Input.touches){
			if(touch.phase == TouchPhase.Began){
				if(flechaSiguiente.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas==paginasTutorial.Length-1){
							GameObject.Find("Sonido Error").audio.Play();
						}else{
							GameObject.Find("Sonido Cambio").audio.Play();
						}
					}
				}
				if(flechaFinal.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas==paginasTutorial.Length-1){
							GameObject.Find("Sonido Error").audio.Play();
						}else{
							GameObject.Find("Sonido Cambio").audio.Play();
						}
					}
				}
				if(flechaAnterior.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas==0){
							GameObject.Find("Sonido Error").audio.Play();
						}else{
							GameObject.Find("Sonido Cambio").audio.Play();
						}
					}
				}
				if(flechaPrincipio.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas==0){
							GameObject.Find("Sonido Error").audio.Play();
						}else{
							GameObject.Find("Sonido Cambio").audio.Play();
						}
					}
				}
			}
			if(touch.phase == TouchPhase.Moved){
			}
			if(touch.phase == TouchPhase.Ended){
				if(flechaPrincipio.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas <= paginasTutorial.Length-1 && contNumeroPaginas>0){
							contNumeroPaginas=0;
							// Every page change updates both the lectern material and the label.
							atrilTutorial.renderer.material.mainTexture=paginasTutorial[contNumeroPaginas];
							numeroPaginas.text=string.Empty+(contNumeroPaginas+1)+" / "+paginasTutorial.Length;
						}
					}
				}
				if(flechaFinal.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas < paginasTutorial.Length-1){
							// Jumps to the last index: with 5 pages this is index 4, labelled "5 /
							// 5".
							contNumeroPaginas=paginasTutorial.Length-1;
							atrilTutorial.renderer.material.mainTexture=paginasTutorial[contNumeroPaginas];
							numeroPaginas.text=string.Empty+(contNumeroPaginas+1)+" / "+paginasTutorial.Length;
						}
					}
				}
				if(flechaSiguiente.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas < paginasTutorial.Length-1){
							contNumeroPaginas=contNumeroPaginas+1;
							atrilTutorial.renderer.material.mainTexture=paginasTutorial[contNumeroPaginas];
							numeroPaginas.text=string.Empty+(contNumeroPaginas+1)+" / "+paginasTutorial.Length;
						}
					}
				}
				if(flechaAnterior.HitTest(touch.position)){
					if(menuAtrilTutorial.active==true){
						if(contNumeroPaginas <= paginasTutorial.Length-1 && contNumeroPaginas>0){
							contNumeroPaginas=contNumeroPaginas-1;
							atrilTutorial.renderer.material.mainTexture=paginasTutorial[contNumeroPaginas];
							numeroPaginas.text=string.Empty+(contNumeroPaginas+1)+" / "+paginasTutorial.Length;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Hides the magnifier and page label until the menu opens and sets the label to page 1. The
	/// camera is then looked up by name, replacing any inspector value.
	/// </summary>
	void Start () {
		botonLupa.active=false;
		contNumeroPaginas=0;
		numeroPaginas.active=false;
		numeroPaginas.text=string.Empty+(contNumeroPaginas+1)+" / "+paginasTutorial.Length;
		enCollAtrilTutorial=false;
		enMenuAtrilTutorial=false;
		moverCamaraAAtrilTutorial=false;
		
		camara=GameObject.Find("Main Camera");
	}
	
	void Update () {
		if(moverCamaraAAtrilTutorial==true){
			// The step is Time.deltaTime times 1, so the camera moves at most one unit per second
			// and keeps facing the look-at target.
			Jugabilidad.camaraPersonaje.transform.localPosition=Vector3.MoveTowards(Jugabilidad.camaraPersonaje.transform.localPosition,posicionCamaraAtrilTutorial.transform.position,Time.deltaTime*1);
			Jugabilidad.camaraPersonaje.transform.LookAt(lookAtAtrilTutorial);
		}
		
		if(enCollAtrilTutorial==true){
			// Resetting the flag consumes the press, so each press starts the coroutine once. The
			// press is ignored while paused.
			if(PulsarEnBotonAccion.haPulsadoEnBotonAccion==true && menuPausa.enPausa==false){
				Jugabilidad.moverPersonaje=false;
				StartCoroutine(EntrarEnAtrilTutorial());
				PulsarEnBotonAccion.haPulsadoEnBotonAccion=false;
			}
			
			// Back is ignored while zoomed, so the player must leave zoom first.
			if(pulsaEnBotonAtras.tocaBotonAtras==true && menuPausa.enPausa==false && estaEnLupa==false){
				SalirDeAtrilTutorial();
				pulsaEnBotonAtras.tocaBotonAtras=false;
			}
			
			if(enMenuAtrilTutorial==true){
				CambiarDePagina();
				ActivaDesactivarLupa();
				float x;
				// These clamps run after input on every frame, so a pan cannot leave the box. The
				// x range is 3.91153 − 3.752125 ≈ 0.159 units, about 159 px of drag at the pan
				// rate.
				x = Mathf.Clamp(camara.transform.position.x, 3.752125f, 3.91153f);
				camara.transform.position = new Vector3 (x,camara.transform.position.y,camara.transform.position.z);
				float y;
				y = Mathf.Clamp(camara.transform.position.y, 0.8316329f, 0.8948879f);
				camara.transform.position = new Vector3 (camara.transform.position.x,y,camara.transform.position.z);
				float z;
				z = Mathf.Clamp(camara.transform.position.z, 48.8029f, 49.1258f);
				camara.transform.position = new Vector3 (camara.transform.position.x,camara.transform.position.y,z);

			}
		}
	
	}
}
