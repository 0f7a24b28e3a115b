/*
 * Runs the opening: the intro camera animation, the title screen and the move to the main menu.
 * Update plays the intro until a touch ends, which skips it only when juego_iniciado, read in
 * Awake, is 1. Once enTitulo is set, by that skip or by EnTitulo, Update starts renderizar every
 * frame. A tap after the prompt appears calls gotoMenu, which throws the spear and carries the
 * camera with it. After 4.6 seconds gotoMenu enables the options menu through the aparicionMenu
 * component on the object named Main camera.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class Intro : MonoBehaviour
{
	public Camera camaraPrincipal;

	public GameObject cancionPrincipal;

	public float velocidadPosicion;

	public float velocidadRotacion;

	public bool quitarIntro;

	public Animator animCamaraPrincipal;

	public Transform posicionTitulo;

	public bool intro;

	public bool desaparecePulsaAqui;

	public bool enTitulo;

	public GameObject melodiaIntro;

	public GameObject melodiaMenu;

	public Image titulo;

	public Image fondoTitulo;

	public GameObject menuOpciones;

	public GameObject lanza;

	public GameObject sonidoLanza;

	public GameObject zombis;

	public GameObject publico;

	[NonSerialized] public static int juego_iniciado;

	public Sprite texturaTocaAquiEsp;

	public Sprite texturaTocaAquiIng;

	public Sprite texturaTocaAquiFra;

	public GameObject cortinaNegra;

	public GameObject cortinaBlanca;

	public float alpha;

	public Image tocaAqui;

	public Image franjaNegra1;

	public Image franjaNegra2;

	public bool primeraVez;

	public Intro()
	{
		velocidadPosicion = 1.4f;
		velocidadRotacion = 1.4f;
	}

	public virtual void CerrarFranjasNegras()
	{
		franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
		franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");
	}

	public virtual void AbrirFranjasNegras()
	{
		franjaNegra1.animation.Play("Animacion Franja Negra 1 Abrir");
		franjaNegra2.animation.Play("Animacion Franja Negra 2 Abrir");
	}

	/// <summary>
	/// After 3.1 seconds the camera Animator is turned off so it no longer moves the camera, which
	/// is then parented to the spear and follows its animation.
	/// </summary>
	public virtual IEnumerator procesoTirarLanza()
	{
		yield return new WaitForSeconds(3.1f);
		((Animator)((Camera)camaraPrincipal.GetComponent(typeof(Camera))).GetComponent(typeof(Animator))).enabled = false;
		camaraPrincipal.transform.parent = lanza.transform;
	}

	public virtual void desactivarElementosIntro()
	{
		zombis.SetActive(false);
		publico.SetActive(false);
	}

	public virtual void desactivarElementosIntro2()
	{
		zombis.SetActive(false);
		publico.SetActive(false);
		cortinaNegra.SetActive(false);
		cortinaBlanca.SetActive(false);
	}

	/// <summary>
	/// Started on every Update while enTitulo is true, so several copies can run at once. Each
	/// calls Play on both title animators, then after 1.5 seconds enables the prompt and sets its
	/// alpha once.
	/// </summary>
	public virtual IEnumerator renderizar()
	{
		((Animator)titulo.GetComponent(typeof(Animator))).Play("Aparecer Titulo");
		((Animator)fondoTitulo.GetComponent(typeof(Animator))).Play("Aparecer Titulo");
		yield return new WaitForSeconds(1.5f);
		tocaAqui.enabled = true;
		resaltarStart();
	}

	/// <summary>
	/// Alpha follows a ping-pong over 0.5 seconds: at Time.time 0.25, PingPong gives 0.25, num 0.5
	/// and alpha 0.5; at 0.5, alpha is 0. The alpha changes only when this is called.
	/// </summary>
	public virtual void resaltarStart()
	{
		float num = Mathf.PingPong(Time.time, 0.5f) / 0.5f;
		alpha = Mathf.Lerp((float)1, (float)0, num);
		float num2 = alpha;
		Color color = tocaAqui.color;
		float num3;
		color.a = num3 = num2;
		Color color2;
		tocaAqui.color = color2 = color;
	}

	/// <summary>
	/// Hides the prompt, waits for the throw, then detaches the camera from the spear and hands
	/// control to aparicionMenu with the new-game entry selected.
	/// </summary>
	public virtual IEnumerator desapareceStart()
	{
		tocaAqui.active = false;
		yield return new WaitForSeconds(4.6f);
		camaraPrincipal.transform.parent = null;
		menuOpciones.active = true;
		((aparicionMenu)GameObject.Find("Main camera").GetComponent(typeof(aparicionMenu))).llevarCamaraANuevoJuego = true;
		((aparicionMenu)GameObject.Find("Main camera").GetComponent(typeof(aparicionMenu))).menuActivado = true;
		((aparicionMenu)GameObject.Find("Main camera").GetComponent(typeof(aparicionMenu))).nuevoJuegoEstaSeleccionado = true;
	}

	/// <summary>
	/// Clearing enTitulo stops Update from starting renderizar and from reading title taps.
	/// </summary>
	public virtual void gotoMenu()
	{
		enTitulo = false;
		desaparecePulsaAqui = false;
		StartCoroutine_Auto(desapareceStart());
		StartCoroutine_Auto(procesoTirarLanza());
		((Animator)titulo.GetComponent(typeof(Animator))).Play("Desaparecer Titulo");
		((Animator)fondoTitulo.GetComponent(typeof(Animator))).Play("Desaparecer Titulo");
		lanza.animation.Play("Animacion Lanza");
		sonidoLanza.audio.Play();
	}

	/// <summary>
	/// Index 0, 1 or 2 picks texturaTocaAquiEsp, texturaTocaAquiIng or texturaTocaAquiFra; any
	/// other index keeps the current sprite.
	/// </summary>
	public virtual void CambiarTexturaSegunIdiomaTocaAqui(int indiceIdioma)
	{
		int num = indiceIdioma;
		if (num == 0) {
			tocaAqui.sprite = texturaTocaAquiEsp;
		}
		else if (num == 1) {
			tocaAqui.sprite = texturaTocaAquiIng;
		}
		else if (num == 2) {
			tocaAqui.sprite = texturaTocaAquiFra;
		}
	}

	/// <summary>
	/// If primeraVezIntro is 0 and juego_iniciado_demo is non-zero, the key is cleared once per
	/// instance. juego_iniciado then copies the key, reading 0 when it is unset.
	/// </summary>
	public virtual void Awake()
	{
		if (PlayerPrefs.GetInt("primeraVezIntro") == 0 && !primeraVez && PlayerPrefs.GetInt("juego_iniciado_demo") != 0) {
			PlayerPrefs.SetInt("juego_iniciado_demo", 0);
			primeraVez = true;
		}
		if (PlayerPrefs.GetInt("juego_iniciado_demo") != 0) {
			juego_iniciado = PlayerPrefs.GetInt("juego_iniciado_demo");
		}
		else {
			juego_iniciado = 0;
		}
	}

	public virtual void Start()
	{
		intro = true;
		quitarIntro = false;
		enTitulo = false;
		tocaAqui.enabled = false;
		animCamaraPrincipal = (Animator)GetComponent(typeof(Animator));
		titulo.enabled = false;
		franjaNegra1.animation.Play("Animacion Franja Negra 1 Abrir");
		franjaNegra2.animation.Play("Animacion Franja Negra 2 Abrir");
		CambiarTexturaSegunIdiomaTocaAqui(SeleccionDeIdiomas.indiceIdioma);
	}

	public virtual void Update()
	{
		if (intro) {
			animCamaraPrincipal.Play("Ojos Camara");
		    int i = 0;
		    Touch[] touches = Input.touches;
		    for (int k = touches.Length; i < k; i++) {
		    	// Any touch ending this frame requests the skip; quitarIntro stays true until the
		    	// skip branch clears it.
		    	if (touches[i].phase == TouchPhase.Ended && touches[i].phase != TouchPhase.Canceled) {
		    		quitarIntro = true;
		    	}
		    }
		    // Unless juego_iniciado is 1 the request has no effect and the intro keeps playing.
		    // The skip closes the bars, swaps the music and puts the camera straight at the title
		    // position.
		    if (juego_iniciado == 1 && quitarIntro == true) {
				print("entra en quitar intro");
		    	desactivarElementosIntro2();
				franjaNegra1.animation.Play("Animacion Franja Negra 1 Cerrar");
				franjaNegra2.animation.Play("Animacion Franja Negra 2 Cerrar");
				quitarIntro = false;
				intro = false;
				enTitulo = true;
				animCamaraPrincipal.enabled = false;
				melodiaIntro.SetActive(false);
				melodiaMenu.SetActive(true);
				audio.Stop();
				camaraPrincipal.transform.position = posicionTitulo.transform.position;
				camaraPrincipal.transform.rotation = posicionTitulo.transform.rotation;
			}
		}
		if (enTitulo) {
			StartCoroutine_Auto(renderizar());
			int j = 0;
		    Touch[] touches2 = Input.touches;
		    for (int l = touches2.Length; j < l; j++) {
		    	// A tap goes to the menu only once the prompt is enabled and while the spear
		    	// animation is not playing, so repeated taps do not restart the throw.
		    	if ((touches2[j].phase == TouchPhase.Ended && tocaAqui.enabled == true && !lanza.animation.IsPlaying("Animacion Lanza"))) {
					gotoMenu();
				}
		    }
		}
	}

	public virtual void EnTitulo()
	{
		intro = false;
		enTitulo = true;
	}

	public virtual void Main()
	{
	}
}
