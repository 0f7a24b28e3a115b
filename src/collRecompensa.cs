/*
 * Runs a reward chest that the player opens by standing in its trigger and pressing the shared
 * action button. The reward kind comes from which child in arrayElementosRecompensa is active,
 * checked in order: index 0 money, 1 object, 2 weapon. Update drives the coroutines in sequence:
 * EntrarEnCofreTesoro freezes the player and moves the camera in, DatosRecompensa rolls and shows
 * the reward, and the back button sets a flag that Update turns into a grant plus
 * SalirDeCofreTesoro. Static flags here and fields on Jugabilidad, sincronizarEquipo and
 * pulsaEnBotonPocion carry state between this chest and the rest of the game.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class collRecompensa : MonoBehaviour
{
	public UnityEngine.UI.Text textoRecompensa;
	public UnityEngine.UI.Image imagenArmasRecompensa;
	public UnityEngine.UI.Image imagenObjetosRecompensa;
	public UnityEngine.UI.Image imagenFondoDineroRecompensa;
	public UnityEngine.UI.Button botonAtrasMenuRecompensa;
	public UnityEngine.UI.Text dineroDeRecompensa;
	/// <summary>
	/// Money amount rolled by DatosRecompensa; Update adds it to the player's balance and
	/// SalirDeCofreTesoro shows it as a "+" popup.
	/// </summary>
	public int valorDineroRecompensa;
	/// <summary>
	/// Static, so every chest in the scene shares one flag; Update's chest logic runs only while it
	/// is true, and each instance's Start resets it.
	/// </summary>
	[NonSerialized]
	public static bool enCollRecompensa = default(bool);
	// True only while the player is inside this chest's own trigger.
	private bool jugadorEnEsteCofre = default(bool);
	/// <summary>
	/// Set by EntrarEnCofreTesoro once the reward box is shown; while true, Update starts
	/// DatosRecompensa. When a reward element is active, that coroutine clears the flag before its
	/// first yield, so it starts once per opening.
	/// </summary>
	public bool estaEnMenuRecompensa = default(bool);
	/// <summary>
	/// While true, Update eases the character camera toward posicionCamaraCofreTesoro and turns it
	/// toward lookAtRecompensa.
	/// </summary>
	public bool moverCamaraACofreTesoro = default(bool);
	/// <summary>
	/// Set by the back-button handler and consumed by Update on its next frame, which grants the
	/// reward and starts SalirDeCofreTesoro.
	/// </summary>
	public bool haPulsadoEnBotonAtrasMenuRecompensa = default(bool);
	/// <summary>
	/// These three grant flags are checked by Update outside the trigger check, so a grant still
	/// completes after the player walks away; only one kind is handled per frame, money first.
	/// </summary>
	public bool obtieneRecompensaDinero = default(bool);
	public bool obtieneRecompensaArma = default(bool);
	public bool obtieneRecompensaObjeto = default(bool);
	public Transform posicionCamaraCofreTesoro;
	public Transform lookAtRecompensa;
	public Transform puntoInstanciaElementoRecompensa;
	/// <summary>
	/// Index 0 is the money element, 1 the object element, 2 the weapon element; the first active
	/// one in that order decides the reward type throughout this class.
	/// </summary>
	public GameObject[] arrayElementosRecompensa;
	public GameObject ImagenCajaArmasRecompensa;
	public GameObject ImagenCajaObjetosRecompensa;
	public GameObject ImagenCofreRecompensa;
	public GameObject armaDeRecompensa;
	public GameObject armaObjetoAInstanciar;
	public GameObject cuadroRecompensa;
	public GameObject numeroDineroSubir;
	public GameObject[] prefabArmas;
	public GameObject[] prefabObjetos;
	public GameObject elementoDeRecompensa;
	public Texture[] texturasDeLasArmas;
	public Texture[] texturasDeLosObjetos;
	public Sprite[] arrayTexturasArmasLigeras;
	public Sprite[] arrayTexturasArmasSemiPesadas;
	public Sprite[] arrayTexturasArmasPesadas;
	public Sprite[] arrayTexturasObjetos;
	public Sprite texturaImagenArma;
	public int numeroAleatorio = default(int);
	public int aux = default(int);
	/// <summary>
	/// Displayed running total during the money count-up; EntrarEnCofreTesoro seeds it with the
	/// balance from before the reward.
	/// </summary>
	public float dineroQueSube = default(float);
	/// <summary>
	/// Target of the count-up: the old balance plus valorDineroRecompensa, e.g. 1,200 + 3,000 =
	/// 4,200.
	/// </summary>
	public float dineroTotalASubir = default(float);
	/// <summary>
	/// Static type flags shared by all chests, set by OnTriggerEnter to match the chest last
	/// entered and cleared by Start.
	/// </summary>
	[NonSerialized]
	public static bool esDinero = default(bool);
	[NonSerialized]
	public static bool esObjeto = default(bool);
	[NonSerialized]
	public static bool esArmas = default(bool);
	/// <summary>
	/// SmoothStep factor for the count-up; it grows by deltaTime/10 per frame and goes back to 0
	/// when the count-up ends.
	/// </summary>
	public float tiempoAumento = default(float);
	/// <summary>
	/// Shows the info panel with a localized label for this chest's reward kind and enables the
	/// action button. If no element is active, the label and type flags keep their previous values,
	/// but the panel and button still appear.
	/// </summary>
	public virtual void OnTriggerEnter(Collider collplayer)
	{
		const bool si = true;
		if (collplayer.gameObject.tag == "Player")
		{
			Jugabilidad.fondoCuadroInformativo.SetActive(true);
			if (arrayElementosRecompensa[0].activeSelf == si)
			{
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Dinero", SeleccionDeIdiomas.indiceIdioma);
				esDinero = true;
				esObjeto = false;
				esArmas = false;
			}
			else if (arrayElementosRecompensa[1].activeSelf == si)
			{
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Objeto", SeleccionDeIdiomas.indiceIdioma);
				esDinero = false;
				esObjeto = true;
				esArmas = false;
			}
			else if (arrayElementosRecompensa[2].activeSelf == si)
			{
				Jugabilidad.textoCuadroInformativo.text = LibreriaTextos.DameTextosNombreTiendasIdiomas("Recompensa Arma", SeleccionDeIdiomas.indiceIdioma);
				esDinero = false;
				esObjeto = false;
				esArmas = true;
			}
			((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Desplegar Cuadro Informativo");
			// The static flag lets Update run the chest logic, and the per-instance flag keeps an
			// action press from opening another chest whose Update also sees the static flag.
			enCollRecompensa = true;
			jugadorEnEsteCofre = true;
			Jugabilidad.enAlgunCollider = true;
			EventosCortinasMenus.puedeActivarBotonAccion = true;
			Jugabilidad.botonAccion.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Reverses the entry: hides the panel by animation and clears the shared and per-chest flags,
	/// so the action button no longer opens this chest.
	/// </summary>
	public virtual void OnTriggerExit(Collider collplayer)
	{
		if (collplayer.gameObject.tag == "Player")
		{
			((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
			enCollRecompensa = false;
			jugadorEnEsteCofre = false;
			Jugabilidad.enAlgunCollider = false;
			EventosCortinasMenus.puedeActivarBotonAccion = false;
			Jugabilidad.botonAccion.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Linear search by exact GameObject name that returns the first match, or null when none
	/// matches or the array is empty. Update uses it to turn the reward sprite's name into the
	/// prefab to spawn, so sprite and prefab must share a name.
	/// </summary>
	public virtual GameObject DamePrefabObjetos(string nombre)
	{
		{
			var cantidad = prefabObjetos.Length;
			for (int i = 0; i < cantidad; ++i)
			{
				if (prefabObjetos[i].name == nombre)
				{
					return prefabObjetos[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Same search over the weapon prefabs; the weapon sprite shown in the menu must be named like
	/// its prefab.
	/// </summary>
	public virtual GameObject DamePrefabArmas(string nombre)
	{
		{
			var cantidad = prefabArmas.Length;
			for (int i = 0; i < cantidad; ++i)
			{
				if (prefabArmas[i].name == nombre)
				{
					return prefabArmas[i];
				}
			}
		}
		return null;
	}
	/// <summary>
	/// Name lookup over the weapon textures: first match, or null.
	/// </summary>
	public virtual Texture DameTexturaDeLasArmas(string nombre)
	{
		{
			var cantidad = texturasDeLasArmas.Length;
			for (int i = 0; i < cantidad; ++i)
			{
				if (texturasDeLasArmas[i].name == nombre)
				{
					return texturasDeLasArmas[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Same lookup over the object textures.
	/// </summary>
	public virtual Texture DameTexturaDeLosObjetos(string nombre)
	{
		{
			var cantidad = texturasDeLosObjetos.Length;
			for (int i = 0; i < cantidad; ++i)
			{
				if (texturasDeLosObjetos[i].name == nombre)
				{
					return texturasDeLosObjetos[i];
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Scales a maximum by a fraction, e.g. 0.25 and 4,000 give 1,000.
	/// </summary>
	public virtual float DamePocentajeAsubirSegunDineroRecompensa(float pocentaje, int dineroMaximo)
	{
		return pocentaje * dineroMaximo;
	}

	/// <summary>
	/// Update calls this every frame while the money grant is pending. Each call moves the shown
	/// total by a SmoothStep share of the gap that is still left, with t growing by deltaTime/10.
	/// At 60 fps t rises by about 0.0017 per frame.
	/// </summary>
	public virtual void SubirProgresivoDineroDisponible(UnityEngine.UI.Text dineroDisponible, int dineroTotalConRecompensa)
	{
		// Once hidden, the index-0 checks in OnTriggerEnter, DatosRecompensa and Update no longer
		// treat this chest as a money chest.
		arrayElementosRecompensa[0].SetActive(false);
		tiempoAumento += Time.deltaTime / 10;
		// Stops within 2 of the target, because with t below 1 the eased value approaches the
		// target without landing on it exactly.
		if (dineroQueSube < dineroTotalConRecompensa - 2)
		{
			dineroQueSube = Mathf.SmoothStep(dineroQueSube, dineroTotalConRecompensa, tiempoAumento);
			// "n0" formats with group separators and no decimals for the current culture, e.g.
			// 4200 as "4,200".
			dineroDisponible.text = string.Empty + Mathf.RoundToInt(dineroQueSube).ToString("n0");
			print("dineroQueSube=" + dineroQueSube);
		}
		else
		{
			// Snaps to the exact target, resets the factor and deactivates this chest's
			// GameObject, which also stops this component's Update.
			dineroDisponible.text = string.Empty + dineroTotalConRecompensa.ToString("n0");
			tiempoAumento = 0;
			this.gameObject.SetActive(false);
			obtieneRecompensaDinero = false;
		}
	}

	/// <summary>
	/// Number of sprites for a weapon class, used as the exclusive upper bound of a random index;
	/// unknown class names give 0.
	/// </summary>
	public virtual int DameNumeroMaximoAlatorio(string tipoArma)
	{
		switch (tipoArma)
		{
			case "Armas Ligeras":
			{
				return arrayTexturasArmasLigeras.Length;
			}
			case "Armas SemiPesadas":
			{
				return arrayTexturasArmasSemiPesadas.Length;
			}
			case "Armas Pesadas":
			{
				return arrayTexturasArmasPesadas.Length;
			}
			default:
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Maps a reward kind and texture name to an underscored item name, e.g. "Pocion Verde" to
	/// "Pocion_Verde". "Arma", any other kind, and potion names not listed all give null.
	/// </summary>
	public virtual string DameElementoRecompensa(string tipoRecompensa, string nombreTextura)
	{
		string nombreRecompensa = null;
		switch (tipoRecompensa)
		{
			case "Arma":
			{
				break;
			}
			case "Objeto":
			{
				switch (nombreTextura)
				{
					case "Pocion Roja":
					{
						nombreRecompensa = "Pocion_Roja";
						break;
					}
					case "Pocion Verde":
					{
						nombreRecompensa = "Pocion_Verde";
						break;
					}
					case "Pocion Amarilla":
					{
						nombreRecompensa = "Pocion_Amarilla";
						break;
					}
					case "Pocion Azul":
					{
						nombreRecompensa = "Pocion_Azul";
						break;
					}
					case "Pocion Marron":
					{
						nombreRecompensa = "Pocion_Marron";
						break;
					}
				}
				break;
			}
		}
		return nombreRecompensa;
	}
	/// <summary>
	/// Money table by rating: an index from 0 to 9 picks one of ten steps, so "Normal" with 3 gives
	/// 400 and "Muy Buena" with 9 gives 100,000. Unknown ratings, or indexes outside 0 to 9, fall
	/// through to 0.
	/// </summary>
	public virtual int DameNumeroMaximoAlatorioDinero(string valoracion, int numeroAleatorio)
	{
		switch (valoracion)
		{
			case "Mala":
			{
				switch (numeroAleatorio)
				{
					case 0:
					{
						return 10;
					}
					case 1:
					{
						return 20;
					}
					case 2:
					{
						return 30;
					}
					case 3:
					{
						return 40;
					}
					case 4:
					{
						return 50;
					}
					case 5:
					{
						return 60;
					}
					case 6:
					{
						return 70;
					}
					case 7:
					{
						return 80;
					}
					case 8:
					{
						return 90;
					}
					case 9:
					{
						return 100;
					}
				}
				break;
			}
			case "Normal":
			{
				switch (numeroAleatorio)
				{
					case 0:
					{
						return 100;
					}
					case 1:
					{
						return 200;
					}
					case 2:
					{
						return 300;
					}
					case 3:
					{
						return 400;
					}
					case 4:
					{
						return 500;
					}
					case 5:
					{
						return 600;
					}
					case 6:
					{
						return 700;
					}
					case 7:
					{
						return 800;
					}
					case 8:
					{
						return 900;
					}
					case 9:
					{
						return 1000;
					}
				}
				break;
			}
			case "Buena":
			{
				switch (numeroAleatorio)
				{
					case 0:
					{
						return 1000;
					}
					case 1:
					{
						return 2000;
					}
					case 2:
					{
						return 3000;
					}
					case 3:
					{
						return 4000;
					}
					case 4:
					{
						return 5000;
					}
					case 5:
					{
						return 6000;
					}
					case 6:
					{
						return 7000;
					}
					case 7:
					{
						return 8000;
					}
					case 8:
					{
						return 9000;
					}
					case 9:
					{
						return 10000;
					}
				}
				break;
			}
			case "Muy Buena":
			{
				switch (numeroAleatorio)
				{
					case 0:
					{
						return 10000;
					}
					case 1:
					{
						return 20000;
					}
					case 2:
					{
						return 30000;
					}
					case 3:
					{
						return 40000;
					}
					case 4:
					{
						return 50000;
					}
					case 5:
					{
						return 60000;
					}
					case 6:
					{
						return 70000;
					}
					case 7:
					{
						return 80000;
					}
					case 8:
					{
						return 90000;
					}
					case 9:
					{
						return 100000;
					}
				}
				break;
			}
		}
		return 0;
	}

	/// <summary>
	/// Step size per rating (1, 10, 100, 1000), or 0 for unknown ratings.
	/// </summary>
	public virtual int DamePocentageASubirDinero(string valoracion)
	{
		switch (valoracion)
		{
			case "Mala":
			{
				return 1;
			}
			case "Normal":
			{
				return 10;
			}
			case "Buena":
			{
				return 100;
			}
			case "Muy Buena":
			{
				return 1000;
			}
			default:
			{
				return 0;
			}
		}
	}

	/// <summary>
	/// Picks a sprite from the given weapon class's array. The index must be below that array's
	/// length, which DameNumeroMaximoAlatorio supplies as the bound. Unknown classes give null.
	/// </summary>
	public virtual Sprite DameTexturaArmaSegunTipoArma(string tipoArma, int numAleatorio)
	{
		switch (tipoArma)
		{
			case "Armas Ligeras":
			{
				return arrayTexturasArmasLigeras[numAleatorio];
			}
			case "Armas SemiPesadas":
			{
				return arrayTexturasArmasSemiPesadas[numAleatorio];
			}
			case "Armas Pesadas":
			{
				return arrayTexturasArmasPesadas[numAleatorio];
			}
			default:
			{
				return null;
			}
		}
	}

	/// <summary>
	/// The index must lie within arrayTexturasObjetos.
	/// </summary>
	public virtual Sprite DameTexturaObjetos(int numAleatorio)
	{
		return arrayTexturasObjetos[numAleatorio];
	}

	/// <summary>
	/// Bound to the back button; it only raises a flag, so that Update grants the reward and closes
	/// the menu.
	/// </summary>
	public virtual void PulsaBotonAtrasMenuRecompesa()
	{
		GameObject.Find("Sonido Atras").audio.Play();
		haPulsadoEnBotonAtrasMenuRecompensa = true;
	}

	/// <summary>
	/// Fills the reward box for the active element. Money rolls an amount from the "Buena" table.
	/// Objects and semi-heavy weapons pick a random sprite whose name later selects the prefab to
	/// spawn. The back button appears only after 5 seconds.
	/// </summary>
	public virtual System.Collections.IEnumerator DatosRecompensa()
	{
		const bool si = true;
		if (arrayElementosRecompensa[0].activeSelf == si)
		{
			textoRecompensa.text = LibreriaTextos.DameTextosRecompensaIdioma("Dinero", SeleccionDeIdiomas.indiceIdioma);
			textoRecompensa.gameObject.SetActive(true);
			ImagenCofreRecompensa.SetActive(true);
			// Integer Random.Range excludes its upper bound, so the index is 0 to 8 and the amount
			// 1,000 to 9,000.
			numeroAleatorio = DameNumeroMaximoAlatorioDinero("Buena", UnityEngine.Random.Range(0, 9));
			imagenFondoDineroRecompensa.gameObject.SetActive(true);
			valorDineroRecompensa = numeroAleatorio;
			dineroDeRecompensa.text = string.Empty + numeroAleatorio.ToString("n0");
			dineroDeRecompensa.gameObject.SetActive(true);
			estaEnMenuRecompensa = false;
		}
		else if (arrayElementosRecompensa[1].activeSelf == si)
		{
			textoRecompensa.text = LibreriaTextos.DameTextosRecompensaIdioma("Pocion", SeleccionDeIdiomas.indiceIdioma);
			textoRecompensa.gameObject.SetActive(true);
			ImagenCajaObjetosRecompensa.SetActive(true);
			// The index runs from 0 to length minus one, so it is valid for DameTexturaObjetos
			// whenever the array is not empty.
			numeroAleatorio = UnityEngine.Random.Range(0, arrayTexturasObjetos.Length);
			imagenObjetosRecompensa.sprite = DameTexturaObjetos(numeroAleatorio);
			imagenObjetosRecompensa.gameObject.SetActive(true);
			estaEnMenuRecompensa = false;
		}
		else if (arrayElementosRecompensa[2].activeSelf == si)
		{
			textoRecompensa.text = LibreriaTextos.DameTextosRecompensaIdioma("Arma", SeleccionDeIdiomas.indiceIdioma);
			textoRecompensa.gameObject.SetActive(true);
			ImagenCajaArmasRecompensa.SetActive(true);
			// The bound comes from the same array that DameTexturaArmaSegunTipoArma reads, which
			// keeps the index in range.
			numeroAleatorio = UnityEngine.Random.Range(0, DameNumeroMaximoAlatorio("Armas SemiPesadas"));
			imagenArmasRecompensa.gameObject.SetActive(true);
			imagenArmasRecompensa.sprite = DameTexturaArmaSegunTipoArma("Armas SemiPesadas", numeroAleatorio);
			estaEnMenuRecompensa = false;
		}
		yield return new WaitForSeconds(5);
		botonAtrasMenuRecompensa.gameObject.SetActive(true);
	}

	/// <summary>
	/// Opens the chest: plays the element's animation, locks the joystick and movement, detaches
	/// the camera, collapses open equipment menus and their timers, and hides the HUD. After 2
	/// seconds the reward canvas opens. After 2 more, the reward box appears and
	/// estaEnMenuRecompensa hands over to DatosRecompensa through Update.
	/// </summary>
	public virtual System.Collections.IEnumerator EntrarEnCofreTesoro()
	{
		const bool si = true;
		if (arrayElementosRecompensa[0].activeSelf == si)
		{
			arrayElementosRecompensa[0].animation.Play();
		}
		else if (arrayElementosRecompensa[1].activeSelf == si)
		{
			arrayElementosRecompensa[1].animation.Play();
		}
		else if (arrayElementosRecompensa[2].activeSelf == si)
		{
			arrayElementosRecompensa[2].animation.Play();
		}
		// Start value for the count-up, taken before Update adds the reward to the balance.
		dineroQueSube = Jugabilidad.ValorDineroDisponible;
		Jugabilidad.botonAccion.gameObject.SetActive(false);
		Jugabilidad.palancaJoystick.enabled = false;
		Jugabilidad.baseJoystick.enabled = false;
		Jugabilidad.botonMovimientosEspeciales.active = false;
		Jugabilidad.moverPersonaje = false;
		CamaraPersonaje.perseguirPersonaje = false;
		moverCamaraACofreTesoro = true;
		pulsaEnBotonAtras.botonAtras.image.enabled = false;
		if (sincronizarEquipo.haPulsadoEnFlechaEquipoArmas)
		{
			Jugabilidad.menuEquipoArmas.animation.Play("Recoger Menu Equipo Armas");
			sincronizarEquipo.haPulsadoEnFlechaEquipoArmas = false;
		}
		if (pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos)
		{
			Jugabilidad.menuEquipoObjetos.animation.Play("Recoger Menu Equipo Objetos");
			pulsaEnBotonPocion.haPulsadoEnFlechaEquipoObjetos = false;
		}
		pulsaEnBotonPocion.activarCronometro = false;
		pulsaEnBotonPocion.timer = 0;
		sincronizarEquipo.activarCronometro = false;
		sincronizarEquipo.timer2 = 0;
		((Animator) Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent(typeof(Animator))).Play("Recoger Cuadro Informativo");
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Recoger Interfaz");
		// Removes the scene copy of the equipped weapon, found by its sprite name plus "(Clone)";
		// SalirDeCofreTesoro renders it again through renderizarArma.
		Object.Destroy(GameObject.Find(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name + "(Clone)"));
		yield return new WaitForSeconds(2);
		tuneles.canvasMenuRecompensa.SetActive(true);
		((Animator) tuneles.canvasMenuRecompensa.GetComponent(typeof(Animator))).Play("Desplegar Menu Tienda Armas");
		// For the bow, the arrow object is hidden while the menu is open and shown again on exit.
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
		{
			sincronizarEquipo.flecha.active = false;
		}
		yield return new WaitForSeconds(2);
		cuadroRecompensa.SetActive(true);
		estaEnMenuRecompensa = true;
	}

	/// <summary>
	/// Undoes EntrarEnCofreTesoro: closes the menu, restores the controls, HUD and equipped weapon,
	/// and gives the camera back to the character. After half a second, a money grant shows a
	/// "+amount" popup.
	/// </summary>
	public virtual System.Collections.IEnumerator SalirDeCofreTesoro()
	{
		((Animator) tuneles.canvasMenuRecompensa.GetComponent(typeof(Animator))).Play("Recoger Menu Tienda Armas");
		tuneles.canvasMenuRecompensa.SetActive(false);
		cuadroRecompensa.SetActive(false);
		botonAtrasMenuRecompensa.gameObject.SetActive(false);
		Jugabilidad.palancaJoystick.enabled = true;
		Jugabilidad.baseJoystick.enabled = true;
		Jugabilidad.botonMovimientosEspeciales.active = true;
		Jugabilidad.fondoCuadroInformativo.SetActive(false);
		Jugabilidad.canvasInterfazPersonaje.animation.Play("Desplegar Interfaz");
		if (sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name == "Arco")
		{
			sincronizarEquipo.flecha.active = true;
		}
		((sincronizarEquipo) GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo))).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
		moverCamaraACofreTesoro = false;
		Jugabilidad.moverPersonaje = true;
		CamaraPersonaje.perseguirPersonaje = true;
		yield return new WaitForSeconds(0.5f);
		if (obtieneRecompensaDinero)
		{
			// Copy of the popup prefab at the prefab's own position, reparented with its world
			// position kept and destroyed after 1 second.
			GameObject dineroSubir = (GameObject) Object.Instantiate(numeroDineroSubir, numeroDineroSubir.transform.position, Quaternion.identity);
			((UnityEngine.UI.Text) dineroSubir.GetComponent(typeof(UnityEngine.UI.Text))).text = "+" + valorDineroRecompensa.ToString("n0");
			dineroSubir.transform.SetParent(sincronizarEquipo.transformRuedaBotonesBarraVida.transform, true);
			Object.Destroy(dineroSubir, 1);
		}
	}

	/// <summary>
	/// Only waits the given number of seconds; a coroutine that yields it pauses for that long.
	/// </summary>
	public virtual System.Collections.IEnumerator Esperar(int segundos)
	{
		yield return new WaitForSeconds(segundos);
	}

	/// <summary>
	/// Hides every reward widget so the box starts empty, and resets the static flags; with several
	/// chests, each Start clears them again.
	/// </summary>
	public virtual void Start()
	{
		enCollRecompensa = false;
		esDinero = false;
		esObjeto = false;
		esArmas = false;
		textoRecompensa.gameObject.SetActive(false);
		imagenArmasRecompensa.gameObject.SetActive(false);
		imagenObjetosRecompensa.gameObject.SetActive(false);
		imagenFondoDineroRecompensa.gameObject.SetActive(false);
		ImagenCajaObjetosRecompensa.SetActive(false);
		ImagenCajaArmasRecompensa.SetActive(false);
		ImagenCofreRecompensa.SetActive(false);
		botonAtrasMenuRecompensa.gameObject.SetActive(false);
		dineroDeRecompensa.gameObject.SetActive(false);
		cuadroRecompensa.SetActive(false);
	}

	/// <summary>
	/// Runs the chest's state machine. The trigger-gated block handles the camera move, the action
	/// press, the back press and the reward display. The grant block below runs whether or not the
	/// player is still inside a trigger.
	/// </summary>
	public virtual void Update()
	{
		const bool si = true;
		if (enCollRecompensa)
		{
			if (moverCamaraACofreTesoro == si)
			{
				// Lerp by deltaTime covers that fraction of the remaining gap each frame, so the
				// camera eases in; the rotation uses a factor four times larger and turns faster.
				Jugabilidad.camaraPersonaje.transform.localPosition = Vector3.Lerp(Jugabilidad.camaraPersonaje.transform.localPosition, posicionCamaraCofreTesoro.transform.position, Time.deltaTime * 1);
				Jugabilidad.camaraPersonaje.transform.rotation = Quaternion.Slerp(Jugabilidad.camaraPersonaje.transform.rotation, Quaternion.LookRotation(lookAtRecompensa.transform.position - Jugabilidad.camaraPersonaje.transform.position), Time.deltaTime * 4);
			}
			// Both conditions are needed, because the static flag is true for every chest and
			// jugadorEnEsteCofre only for this one. Clearing the press flag keeps the coroutine
			// from restarting on the next frame.
			if (PulsarEnBotonAccion.haPulsadoEnBotonAccion == si && jugadorEnEsteCofre)
			{
				StartCoroutine(EntrarEnCofreTesoro());
				PulsarEnBotonAccion.haPulsadoEnBotonAccion = false;
			}
			if (haPulsadoEnBotonAtrasMenuRecompensa == si)
			{
				// Counts one acquired reward for each back-button press.
				ControlTablaEstadisticas.recompensasAdquiridas++;
				if (arrayElementosRecompensa[0].activeSelf == si)
				{
					// The balance is raised here at once; SubirProgresivoDineroDisponible only
					// animates the displayed number up to it.
					dineroTotalASubir = Jugabilidad.ValorDineroDisponible + valorDineroRecompensa;
					Jugabilidad.ValorDineroDisponible = (int) dineroTotalASubir;
					obtieneRecompensaDinero = true;
				}
				else if (arrayElementosRecompensa[1].activeSelf == si)
				{
					obtieneRecompensaObjeto = true;
				}
				else if (arrayElementosRecompensa[2].activeSelf == si)
				{
					obtieneRecompensaArma = true;
				}
				StartCoroutine(SalirDeCofreTesoro());
				haPulsadoEnBotonAtrasMenuRecompensa = false;
			}
			if (estaEnMenuRecompensa)
			{
				StartCoroutine(DatosRecompensa());
			}
		}
		// Money is animated over many frames until SubirProgresivoDineroDisponible clears its
		// flag; object and weapon grants finish in a single frame.
		if (obtieneRecompensaDinero)
		{
			print("dineroTotalASubir=" + dineroTotalASubir);
			SubirProgresivoDineroDisponible(Jugabilidad.dineroDisponible, (int) dineroTotalASubir);
		}
		else if (obtieneRecompensaObjeto)
		{
			// The prefab is found by the shown sprite's name and spawned at the money element's
			// position. The object element is then hidden, so later checks no longer treat this
			// chest as an object chest.
			elementoDeRecompensa = DamePrefabObjetos(imagenObjetosRecompensa.sprite.name);
			Instantiate(elementoDeRecompensa, arrayElementosRecompensa[0].transform.position, Quaternion.identity);
			arrayElementosRecompensa[1].SetActive(false);
			obtieneRecompensaObjeto = false;
		}
		else if (obtieneRecompensaArma)
		{
			// Same for weapons: the prefab spawns at the object element's position and the weapon
			// element is hidden.
			elementoDeRecompensa = DamePrefabArmas(imagenArmasRecompensa.sprite.name);
			Instantiate(elementoDeRecompensa, arrayElementosRecompensa[1].transform.position, Quaternion.identity);
			arrayElementosRecompensa[2].SetActive(false);
			obtieneRecompensaArma = false;
		}
	}
}
