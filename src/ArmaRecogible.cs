using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Attached to a weapon object; handles it lying on the table, being thrown, landing in the arena,
/// going into the bag, and counting up a money bag on screen.
/// </summary>
public class ArmaRecogible : MonoBehaviour {
	public Rigidbody elementoRigibody; // El componente rigido del arma a la que le tenemos que darle un impulso.
	public GameObject particulaPolvo;
	public Transform puntoInstancia;
	public bool haChocadoSueloColiseo;
	public bool primeraVez;
	public Sprite[] texturasArmas;
	
	public GameObject armaMesa;
	public GameObject personajeTirarArma;
	
	// Estandar para las rotaciones del objeto del arma
	public float rotacionEstandarx = 13.8612f;
	public float rotacionEstandary = 153.7543f;
	public float rotacionEstandarz = 16.27122f;
	
	public ParticleSystem particulaArma;
	public MeshFilter meshArma;
	
	public bool desaparecerParticulaArma; // Booleano que si lo marcamos nos hace desaparecer la particula suavemente del arma. Hasta que ya no se vea mas.
	
	public string nombreColliderArma;
	
	// Variables para decir el dinero que sube
	public GameObject numeroDineroSubir;
	public bool obtieneBolsaDinero;
	public float dineroQueSube;
	public float dineroTotalASubir;
	public int dineroRadom;
	public float tiempoAumento;
	
	// Elementos que tenemos que recoger para despues ir al coliseo de dios
	public GameObject elementoRecoger;
	public GameObject armaTutoFinal;
	
	public float posicion;



	
	public void Start () {
		desaparecerParticulaArma=false;

		// Si no hemos tirado el arma y estamos en el tutorial final preparamos el arma de la mesa.
		if(!cargarTutorial.haTiradoElArma){
			if(Application.loadedLevelName=="Tutorial Final"){
				// The weapon starts hidden and kinematic so it stays on the table until
				// ActivarArma shows it and TirarArma lets physics move it.
				this.gameObject.renderer.enabled = false;
				armaMesa=GameObject.Find("Arma Mesa");				
				elementoRigibody = (Rigidbody) this.gameObject.AddComponent(typeof(Rigidbody));
				elementoRigibody.isKinematic = true;	
				puntoInstancia=GameObject.Find("Punto Instancia").transform;
				personajeTirarArma=GameObject.Find("Personaje Tirar Armas");
				posicion=0.961f;
			}else{
				// Outside the final tutorial the weapon counts as already on the ground, so Update
				// lifts it once on its first frame.
				haChocadoSueloColiseo=true;
			}
		}
		
		// Variable para que no entre en el update miles de veces
		primeraVez=true;
	}// Fin del Start
	
	// Esta funcion dice si el nombre que le pasamos es arma u objeto.
	public string DimeSiEsArmaOObjetoODinero(string nombre){
		// Any name not listed comes back unchanged, so callers cannot tell an unknown name from a
		// category; "Llave Tubular", "Tacon" and "Porra" are not listed here.
		switch(nombre){
		case "Baston Ligero":
			nombre="Arma";
			break;
		case "Cuchillo Corto Ligero":
			nombre="Arma";
			break;
		case "Cuchillo Largo Ligero":
			nombre="Arma";
			break;
		case "Hoz Ligera":
			nombre="Arma";
			break;
		case "Hacha Corta Ligera":
			nombre="Arma";
			break;
		case "Alabarba Larga Ligera":
			nombre="Arma";
			break;
		case "Alabarba Corta Ligera":
			nombre="Arma";
			break;
		case "Martillo Ligero":
			nombre="Arma";
			break;
		case "Piedra":
			nombre="Arma";
			break;
		case "Alabarba Japonesa SemiPesada":
			nombre="Arma";
			break;
		case "Acero Doble SemiPesado":
			nombre="Arma";
			break;
		case "Hacha Barbara SemiPesada":
			nombre="Arma";
			break;
		case "Palo con Clavos SemiPesado":
			nombre="Arma";
			break;
		case "Maza SemiPesada":
			nombre="Arma";
			break;
		case "Hacha Larga SemiPesada":
			nombre="Arma";
			break;
		case "Guadana SemiPesada":
			nombre="Arma";
			break;
		case "Guillotina SemiPesada":
			nombre="Arma";
			break;
		case "Maza Pesada":
			nombre="Arma";
			break;
		case "Martillo Pesado":
			nombre="Arma";
			break;
		case "Hacha Pesada":
			nombre="Arma";
			break;		
		case "Espada Pesada":
			nombre="Arma";
			break;		
		case "Lanza":
			nombre="Arma";
			break;
		case "Arco":
			nombre="Arma";
			break;
		// Pociones
		case "Pocion Roja":
			nombre="Objeto"; 
			break;
		case "Pocion Verde":
			nombre="Objeto";
			break;
		case "Pocion Amarilla":
			nombre="Objeto";
			break;
		case "Pocion Azul":
			nombre="Objeto";
			break;
		case "Pocion Marron":
			nombre="Objeto";
			break;
		// Comestibles
		case "Manzana":
			nombre="Objeto";
			break;
		case "Platano":
			nombre="Objeto";
			break;
		case "Pera":
			nombre="Objeto";
			break;
		case "Naranja":
			nombre="Objeto";
			break;	
		case "Sandia":
			nombre="Objeto";
			break;
		case "Bolsa Dinero Pequeña":
			nombre="Bolsa Dinero";
			break;
		case "Bolsa Dinero Mediana":
			nombre="Bolsa Dinero";
			break;
		case "Bolsa Dinero Grande":
			nombre="Bolsa Dinero";
			break;
		}
		return nombre;
	}// FIN DE LA FUNCION DimeSiEsArmaOObjeto()
	
	public int DameVidaArma(string nombreArma){
		// Unknown names give 0, the same as a weapon whose table duration is 0.
		int vida=0;
		switch(nombreArma){
		// Llaves
		case "Llave Tubular": vida=atributosArmas.DameAtributosArma("Llave Tubular","Duracion");break;		
		// Puñetazos
		case "Tacon": vida=atributosArmas.DameAtributosArma("Tacon","Duracion");break;
		// Porras
		case "Porra": vida=atributosArmas.DameAtributosArma("Porra","Duracion");break;
		
		// Armas
		case "Baston Ligero": vida=atributosArmas.DameAtributosArma("Baston Ligero","Duracion");break;
		case "Cuchillo Corto Ligero": vida=atributosArmas.DameAtributosArma("Cuchillo Corto Ligero","Duracion");break; 
		case "Cuchillo Largo Ligero": vida=atributosArmas.DameAtributosArma("Cuchillo Largo Ligero","Duracion");break;
		case "Hoz Ligera": vida=atributosArmas.DameAtributosArma("Hoz Ligera","Duracion");break;
		case "Hacha Corta Ligera": vida=atributosArmas.DameAtributosArma("Hacha Corta Ligera","Duracion");break;
		case "Alabarba Larga Ligera": vida=atributosArmas.DameAtributosArma("Alabarba Larga Ligera","Duracion");break;
		case "Alabarba Corta Ligera": vida=atributosArmas.DameAtributosArma("Alabarba Corta Ligera","Duracion");break;
		case "Martillo Ligero": vida=atributosArmas.DameAtributosArma("Martillo Ligero","Duracion");break;
		case "Piedra": vida=atributosArmas.DameAtributosArma("Piedra","Duracion");break;
		case "Alabarba Japonesa SemiPesada": vida=atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada","Duracion");break;
		case "Acero Doble SemiPesado": vida=atributosArmas.DameAtributosArma("Acero Doble SemiPesado","Duracion");break;
		case "Hacha Barbara SemiPesada": vida=atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada","Duracion");break;
		case "Palo con Clavos SemiPesado": vida=atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado","Duracion");break;
		case "Maza SemiPesada": vida=atributosArmas.DameAtributosArma("Maza SemiPesada","Duracion");break;
		case "Hacha Larga SemiPesada": vida=atributosArmas.DameAtributosArma("Hacha Larga SemiPesada","Duracion");break;
		case "Guadana SemiPesada": vida=atributosArmas.DameAtributosArma("Guadana SemiPesada","Duracion");break;
		case "Guillotina SemiPesada": vida=atributosArmas.DameAtributosArma("Guillotina SemiPesada","Duracion");break;
		case "Maza Pesada": vida=atributosArmas.DameAtributosArma("Maza Pesada","Duracion");break;
		case "Martillo Pesado": vida=atributosArmas.DameAtributosArma("Martillo Pesado","Duracion");break;
		case "Hacha Pesada": vida=atributosArmas.DameAtributosArma("Hacha Pesada","Duracion");break;
		case "Espada Pesada": vida=atributosArmas.DameAtributosArma("Espada Pesada","Duracion");break;
		case "Lanza": vida=atributosArmas.DameAtributosArma("Lanza","Duracion");break;
		case "Arco": vida=atributosArmas.DameAtributosArma("Arco","Duracion");break;
		}
		return vida;
	}

	
	/// <summary>
	/// Puts the weapon into the first bag slot whose sprite is named "Vacio Bolsa", then redraws
	/// the currently selected weapon.
	/// </summary>
	public void RecogerArma(string nombreArma){
		bool balaEncontrada=false;
		bool encontrado=false;
		int p=0;

		for(;;){
			// Reads armasMenuBolsa[p] before the bag-full check, so p must stay inside the array;
			// with a full bag p reaches numeroMaximoArmas + 1 before the loop ends.
			if(sincronizarEquipo.armasMenuBolsa[p].image.sprite.name=="Vacio Bolsa"){ 
				sincronizarEquipo.armasMenuBolsa[p].image.sprite=dameTexturaArma(nombreArma); // Cambiamos la textura
				sincronizarEquipo.vidaMenuArmas[p].fillAmount=sincronizarEquipo.DameVidaTotalPrincipalONoPrincipal(nombreArma); // Si no es el arma pricipal la vida pasa a ser la del arma.
				sincronizarEquipo.vidaElementosEquipo[p]=DameVidaArma(nombreArma); // La vida que le ponemos al componente del vector que le toca
				encontrado=true;
				balaEncontrada=true;
		    }else{
				p++;
			}
			// The test is "greater than", so index numeroMaximoArmas itself is also checked as a
			// slot.
			if(p>sincronizarEquipo.numeroMaximoArmas){ // Cuando tengo la bolsa completa no la añado
				encontrado=true;
			}
			
			if(encontrado){					
				break;
			}
		}
		
		(GameObject.Find("Botones Barra Vida").GetComponent(typeof(sincronizarEquipo)) as sincronizarEquipo).renderizarArma(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name);
	}// FIN DE LA FUNCION RecogerArma

	
	/// <summary>
	/// Matches by sprite asset name; null is returned when no sprite has that exact name, and that
	/// null then goes into the bag slot.
	/// </summary>
	public Sprite dameTexturaArma(string nombre){
		int i=0;
		for(;i<texturasArmas.Length;i++){
			if(texturasArmas[i].name==nombre) return texturasArmas[i];
		}
		return null;
	}
	
	public IEnumerator CorrutinaDesaparecerParticulas() { // Aplicamos un factor que desaparezca mas o menos. se va poniendo mas transparente.
		// Lowers alpha by 0.01 per frame, so a full alpha of 1 fades out in about 100 frames
		// whatever the frame rate.
		while(particulaArma.startColor.a>0){ // Hacemos el contraido alfa de la particula
			float aux = particulaArma.startColor.a - 0.01f; // Bajamos el valor alfa de la particula una centesima en cada frame.
			Color particulaColor = particulaArma.startColor; // Variable para atrapar las propiedades de color del sistema de particulas
			particulaColor.a = aux; // el aux que estamos cambiando es el valor a.
			particulaArma.startColor = particulaColor;
			yield return null;
		}
	}
	// Fin de la corrutina


	// Creamos la corrutina para cambiar el dinero del marcador mientras lo cuenta
	public IEnumerator CorrutinaSubirProgresivoDineroDisponible(Text dineroDisponible,int dineroTotalConRecompensa){
		// Stops 2 short of the target because SmoothStep only nears it; the exact total is written
		// after the loop.
		while(dineroQueSube<(dineroTotalConRecompensa-2)){
			// tiempoAumento keeps growing from one frame to the next, so each step moves more of
			// the way; at about 60 fps it reaches 1 after roughly 10 seconds.
			tiempoAumento+=Time.deltaTime/10;
			dineroQueSube = Mathf.SmoothStep(dineroQueSube,dineroTotalConRecompensa,tiempoAumento);
			// "n0" adds thousands separators, for example 2,300.
			dineroDisponible.text=""+Mathf.RoundToInt(dineroQueSube).ToString("n0");
			print("dineroQueSube="+dineroQueSube);
			yield return null;
		}
		dineroDisponible.text=""+dineroTotalConRecompensa.ToString("n0");
		// tiempoAumento and obtieneBolsaDinero are reset for the next bag, while the object itself
		// is destroyed 3 seconds later.
		tiempoAumento=0;
		Destroy(this.gameObject,3); // Destruimos el objeto al tercer segundo
		obtieneBolsaDinero=false;
	}// Fin de la corrutina
	
	// Otro metodo asi sin corrutina
	public void SubirProgresivoDineroDisponible(Text dineroDisponible,int dineroTotalConRecompensa){
		tiempoAumento+=Time.deltaTime/10;
		if(dineroQueSube<(dineroTotalConRecompensa-2)){
			dineroQueSube = Mathf.SmoothStep(dineroQueSube,dineroTotalConRecompensa,tiempoAumento);
			dineroDisponible.text=""+Mathf.RoundToInt(dineroQueSube);
			print("dineroQueSube="+dineroQueSube);
		}else{
			dineroDisponible.text=""+dineroTotalConRecompensa;
			tiempoAumento=0;
			Destroy(this.gameObject,3); // Destruimos el objeto al tercer segundo
			obtieneBolsaDinero=false;
		}
	}
	
	/// <summary>
	/// numeroAleatorio must be 0, 1 or 2; any other value, or an unknown bag name, gives 0 money.
	/// </summary>
	public int DameDineroContieneBolsa(string nombreBolsa,int numeroAleatorio){
		int dineroBolsa=0;
		switch(nombreBolsa){
		case "Bolsa Dinero Pequeña":
			switch(numeroAleatorio){
			case 0:// Si es 0
				dineroBolsa=100;
				break;
			case 1:// Si es 1
				dineroBolsa=200;
				break;
			case 2:// Si es 2
				dineroBolsa=300;
				break;
			}
			break;
		case "Bolsa Dinero Mediana":
			switch(numeroAleatorio){
			case 0:// Si es 0
				dineroBolsa=700;
				break;
			case 1:// Si es 1
				dineroBolsa=800;
				break;
			case 2:// Si es 2
				dineroBolsa=900;
				break;
			}
			break;
		case "Bolsa Dinero Grande":
			switch(numeroAleatorio){
			case 0:// Si es 0
				dineroBolsa=1000;
				break;
			case 1:// Si es 1
				dineroBolsa=2000;
				break;
			case 2:// Si es 2
				dineroBolsa=3000;
				break;
			}
			break;
		}
		return dineroBolsa;
	}
	
	// Esta corrutina que hace que en el momento en que recojemos el arma nos de la animacion bonita de recoger arma. Y despues el boton del arma.
	public IEnumerator EsperarAAnimacionRecogerArma() {
		// Control is only taken away after this wait.
		yield return new WaitForSeconds(1); // Esperamos 1 segundo para que salga mas suave la camara cuando nos movemos hacia atras.

		Jugabilidad.palancaJoystick.enabled=false;
		Jugabilidad.baseJoystick.enabled=false;
		cargarTutorial.activarRotarCamara=false; // Desactivamos el movimiento del personaje
		Jugabilidad.moverPersonaje=false;
		
		SeltanixPersoanje.animPersonaje.SetBool("entraEnAnimacionCamara",true); // La animacion para colocar la camara delante del personaje
		Jugabilidad.botonMovimientosEspeciales.gameObject.SetActive(false);
		cargarTutorial.etiquetaInformativa.active=false;
		cargarTutorial.textoEtiqueta.active=false;
		
		sincronizarEquipo.enMenuInterfazArmasObjetos=true;
		
		cargarTutorial.canvasElementosTutorialFinal.SetActive(true);
		cargarTutorial.fondoTextoInformativos.SetActive(true);
		(cargarTutorial.canvasElementosTutorialFinal.GetComponent(typeof(Animator)) as Animator).Play("Mostrar Boton Arma Seleccionada");
		(cargarTutorial.fondoTextoInformativos.GetComponent(typeof(Animator)) as Animator).Play("Mostrar Fondo Textos Informativos");
	}// Fin de la corrutina
	//###############################################
	// Triggers
	//###############################################
	public void OnTriggerExit(Collider collPersonaje){
		if(collPersonaje.gameObject.tag=="Player")	{
		}
	}// FIN DEL ENCONTRASSE EN EL TRIGGER
////////////////////////////////
/// ARMA EN LA MESA
//////////////////////////////
	public void ActivarArma(){
		armaMesa.active=false;	
		this.gameObject.renderer.enabled=true;
	}// FIN DE LA FUNCION ActivarArma
////////////////////////////////
/// ARMA EN LA MESA Desactivar
//////////////////////////////
	public void DesactivarArma(){
		this.gameObject.renderer.enabled=false;
	}// FIN DE LA FUNCION DesactivarArma
	
////////////////////////////////
/// Tirar el arma
//////////////////////////////
	public void TirarArma(){	
		// Physics must be enabled and the parent removed before adding the force, otherwise the
		// push is lost or the weapon is carried along by its parent.
		elementoRigibody.isKinematic=false;
		this.gameObject.transform.parent=null;
		// VelocityChange ignores mass; the push is given in the weapon's own axes.
		elementoRigibody.AddRelativeForce(new Vector3(5,0,2),ForceMode.VelocityChange); // Añadimos Fuerza
		cargarTutorial.haTiradoElArma=true;
	}// FIN DE LA FUNCION TirarArma
///////////////////////
/// UPDATE
///////////////////////
	public void Update(){
		if(haChocadoSueloColiseo==true && primeraVez==true){ // Si entramos en contacto con el suelo hacemos que se suba de nuevo. Esto es debido a que el pivote del arma cojonuda esta en la
																//parte del mango por eso cuando cae el arma cojonuda se cae mal. Con esto lo arreglamos.
			// Para mover en vertical el objeto hay que hacer el vector de donde se mueve global para que vaya bien y no se pare, si le hacemos local no funciona.		
			// Solo cojemos si estamos en el coliseo y nos hemos matado y estamos en el contador para que nos aparezca otra vez el arma.
			if(Jugabilidad.estaEnArena){ this.transform.position+=this.transform.up*1;		}
			primeraVez=false;
		}
	}// FIN DE LA FUNCION UPDATE

}
