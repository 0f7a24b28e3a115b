/*
 * Reacts to a weapon striking the dummy's torso during a player attack. OnTriggerEnter accepts a
 * contact only while the player's hit can land and the animator reports an attack. It updates
 * shared tutorial flags read by the head and first-hit scripts, and on the first contact of a
 * swing plays the torso sound and calls animacionesTorsoGolpeZombiTutorial. That method reads the
 * player's attack state on animator layer 1 to pick the dummy's reaction, spawns blood at a point
 * looked up by weapon name, and applies scene-specific rewards and counters. Start resets the
 * static flag and counter when this component starts.
 */
using UnityEngine;

public class collTorsoMonigote : MonoBehaviour {

	/// <summary>
	/// Per-instance flag so that saltarMenuPiernas is raised only by the first qualifying side hit
	/// on this torso.
	/// </summary>
	public bool primeraVez;
	public static bool  saltarMenuPiernas;
	public GameObject torso;
	public GameObject sangre;
	/// <summary>
	/// Torso hits counted in Tutorial Golpes 2; it stops rising at 3 and is shown on the tutorial
	/// counter text.
	/// </summary>
	public static float contGolpeTorso;

	/// <summary>
	/// True when layer 1 of Jugabilidad.animPersonaje is in the right or left hit state for the
	/// current weapon. The state name is built by appending estadoArmaSeleccionada, so each weapon
	/// needs its own states with matching names.
	/// </summary>
	public bool HaRealizadoGolpeLateral()
	{
		bool valorBoolLateral=false;
		
		
		if(Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho"+Jugabilidad.estadoArmaSeleccionada)  || 
		   Jugabilidad.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo"+Jugabilidad.estadoArmaSeleccionada)) 
		{
			valorBoolLateral=true;
		}else{ 
			valorBoolLateral=false;
		}
		
		return valorBoolLateral;
	}
	public void OnTriggerEnter (Collider collArma)
	{
		
		
		// Both conditions must hold, so a weapon that merely touches the torso outside an attack
		// is ignored.
		if (Jugabilidad.encajarGolpeDelPersonaje== true && Jugabilidad.animPersonaje.GetBool("enCualquierGolpe")==true) {
			if(collArma.gameObject.tag == "Arma"){
				
				
				
				// Runs only while the shared primeraVez2 flag is true, and clears it, so
				// haGolpeadoZombie is raised here at most once while that flag stays false.
				if(collCabezaMonigote.primeraVez2==true){
					collPrimerGolpeZombie.haGolpeadoZombie=true;
					collCabezaMonigote.primeraVez2=false;
				}
				// Needs the torso highlight from the first-hit script and a side blow; a top or
				// bottom blow leaves primeraVez set, so a later side blow can still raise
				// saltarMenuPiernas.
				if(primeraVez==true && collPrimerGolpeZombie.resaltarTorsoZombie==true && HaRealizadoGolpeLateral()==true){
					saltarMenuPiernas=true;
					primeraVez=false;
				}
				
				// contGolpe works as a once-per-swing latch: the reaction method sets it to 1 when
				// it recognises the attack, so further contacts are ignored while it stays 1. If
				// no listed attack state matches, it stays 0 and the sound can play again on the
				// next contact.
				if(Jugabilidad.contGolpe == 0){
					torso.audio.Play();
					
					collPrimerGolpeZombie.golpeaZombie=true;
					animacionesTorsoGolpeZombiTutorial(collArma.gameObject.name);//metodo que recoge animaciones del gameobject armaDerecha 
					
				}
				
			}// fin if de torso
			
			
			
		}// fin canGolpe
		
		
		
	}// fin OnTrigger enter

	/// <summary>
	/// Each branch matches one attack state of the player on layer 1 through
	/// SeltanixPersoanje.animPersonaje and plays the matching reaction on layer 0 of the dummy's
	/// animator. It spawns sangre at the weapon's blood point, taken from cargarTutorial in the two
	/// hit tutorials or from sincronizarEquipo in the final one, and sets contGolpe. In other
	/// scenes the reaction plays but no blood appears.
	/// </summary>
	public void animacionesTorsoGolpeZombiTutorial(string nombreArma){			
		
		
		//----------------------desde estado de recoger de recoger--------------------------------
		
		//--------------------------------manejador para el player-----------------
		//para que no aparezcan los controles del golpe en la segunda animacion de recibir el golpe izquierdo desde estado recoger en el recoger.fbx
		
		if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Izquierdo"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Izquierdo Torso Zombie Tutorial",0);
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
		}else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Derecho"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Derecho Torso Zombie Tutorial",0);
			
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
		}else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Superior Zombie Tutorial",0);
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
			
		}else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Derecho"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Superior Derecho Torso Zombie Tutorial",0);
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
		}else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior Izquierdo"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Superior Izquierdo Torso Zombie Tutorial",0);
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
		}else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Superior"+Jugabilidad.estadoArmaSeleccionada)){
			
			collCabezaMonigote.animZombie.Play("Recibir Golpe Superior Zombie Tutorial",0);
			
			if(Application.loadedLevelName=="Tutorial Golpes 1" || Application.loadedLevelName=="Tutorial Golpes 2"){
				
				
				Instantiate(sangre,cargarTutorial.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}else if(Application.loadedLevelName=="Tutorial Final"){
				
				
				Instantiate(sangre,sincronizarEquipo.DamePuntoSangreArma(nombreArma),Quaternion.identity);
				
			}
			
			Jugabilidad.contGolpe=1;
			
		}
		
		//-------cargar nuevo torso en el inventario de elementos-------------
		
		
		if(Application.loadedLevelName=="Tutorial Final"){
			
			// Runs after the branch chain whether or not an attack state matched. It adds 30
			// experience, and aux2 keeps the value before the gain: for example, expRecogida 50
			// becomes 80 and aux2 is 50.
			sincronizarEquipo.expRecogida=sincronizarEquipo.expRecogida+30;
			sincronizarEquipo.aux2= sincronizarEquipo.expRecogida-30;
			sincronizarEquipo.expTotal=sincronizarEquipo.expTotal+30;
			
			// Shows the gain as text and plays the animator state that displays it.
			sincronizarEquipo.porcentajeExperiencia.text="+30";
			((Animator)sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
			
			
			// Only a weapon whose sprite name is not reported as main loses 3 points from its
			// entry in vidaElementosEquipo, indexed by the selected bag slot.
			if(sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name  ) ==false ){
				
				
				sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado]=sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado]-3;
				
				
			}
			
			
		}// fin si esta en en tutorial final
		
		//----------------------------------------------------
		
		if(Application.loadedLevelName=="Tutorial Golpes 2"){
			
			// The counter saturates at 3: further torso hits leave both the count and the text
			// unchanged.
			if(contGolpeTorso >= 3 ){
				
				
			}else{
				
				contGolpeTorso+=1;
				
				
				// Language indices 0 and 1 share the same label and 2 uses its own; any other
				// index leaves the text as it was.
				switch(SeleccionDeIdiomas.indiceIdioma){
				case 0:
					cargarTutorial.valorNumeroGolpesTorso.text="Torso: "+contGolpeTorso;
					break;
				case 1:
					cargarTutorial.valorNumeroGolpesTorso.text="Torso: "+contGolpeTorso;
					break;
					
				case 2:
					cargarTutorial.valorNumeroGolpesTorso.text="Torse: "+contGolpeTorso;
					break;
					
				}
				
			}
		}
		
		
	}// fin animacionesGolpeTorsoZombeTutorial

	/// <summary>
	/// Static fields outlive a scene, so they are reset here when this component starts.
	/// </summary>
	public void Start () {
		primeraVez=true;
		saltarMenuPiernas=false;
		contGolpeTorso=0;
	}
	
	public void Update () {

	}

}
