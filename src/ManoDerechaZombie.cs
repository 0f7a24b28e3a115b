/*
 * Detects a hit from a zombie's right hand on the player and applies it. Each frame, while the
 * static muerto is false, Update sets enAtaqueZombie from the zombie animator's base-layer state.
 * OnTriggerEnter counts a touch on a collider tagged "espina dorsal" only when that flag is set,
 * campoVisionZombieGordo1.encajarGolpeDelZombie is true and the torso audio is silent. A counted
 * hit sets Jugabilidad's hit flags, plays the torso sound, subtracts damage chosen by the zombie's
 * name, and triggers blood and hit reactions. Start must run first because it fills in the
 * animators and the torso reference.
 */
using UnityEngine;

public class ManoDerechaZombie : MonoBehaviour {

	public static GameObject personaje;
	public float suavidadLookAt = 0.5f;
	
	//Aqui se colocan los huesos a recibir:
	//mano
	//torso
	//perdigon (objeto del inspector)
	public GameObject torsoPersonaje;
	public Transform manoDerechaZombie;
	public GameObject sangre;
	
	public GameObject Zombie;
	
	public Animator animZombie;
	
	/// <summary>
	/// Static, so every instance shares one player animator, and each instance's Start reassigns
	/// it.
	/// </summary>
	public static Animator animPersonaje;

	public GUIText prueba;
	public bool enAtaqueZombie;
	
	public float calculo;
	public float peo;
	
	//Muere por completos
	public static bool muerto = false;
	
	public GameObject mecanico;
	
	
	
	public virtual decimal damePoercentaVida(float vida){
		// Stores vida * 100 in the calculo field, then divides by Jugabilidad.vidaPersonaje: vida
		// 30 with vidaPersonaje 60 returns 50.
		calculo = vida * 100f;
		/*30 _____ 50%
		  100 ____x   ======== 50/100*30 */
		float personaPorcen = calculo/Jugabilidad.vidaPersonaje;
		return (decimal)personaPorcen;
	}
	
	public virtual void animacionesGolpeZombiDelante (string collPersonaje)
	{
		if (collPersonaje == "espina dorsal"){
								Instantiate(sangre, manoDerechaZombie.transform.position,Quaternion.identity);
								animPersonaje.Play("Recibir Golpe Derecho",0);
								animPersonaje.Play("Recibir Golpe Derecho",1);
		}
		
	}
	
	public virtual void quitarVidaEnGolpeCabezaDelante (float dano)
	{
		 // Damage applies only while the bar is above zero, so the death flag and the vecesMuerto
		 // count are set once. Later hits do nothing until the value rises again.
		 if (Jugabilidad.barraDuracionVidaPersonaje.value > 0)
   			{
   				Jugabilidad.barraDuracionVidaPersonaje.value = Jugabilidad.barraDuracionVidaPersonaje.value - dano;
   				sincronizarEquipo.numeroVidaActualPersonaje.text = ("" + Mathf.RoundToInt(Jugabilidad.barraDuracionVidaPersonaje.value));
   				if (Jugabilidad.barraDuracionVidaPersonaje.value <= 0) { Jugabilidad.personajeMuerto = true; ControlTablaEstadisticas.vecesMuerto++; }
   			}
	}
	
	public virtual float queZombiHaGolpeado (string nombreZombie)
	{
		float daCadGol = 0;
		
		switch(nombreZombie)
		{	
			case "Zombie Gordo Ultimate":
					daCadGol = 50;
					return daCadGol;
			
			case "Zombie Gordo Ultimate(Clone)":
					daCadGol = 50;
					return daCadGol;

			case "Zombie Canijo Normal":
					// Names must match exactly. Any other name returns 0, so the hit still plays
					// its sound and animations but takes no life.
					daCadGol = SeltanixPersoanje.danoZombie + 5;
					return daCadGol;
			
			case "Zombie Canijo Fuerte":
					daCadGol = SeltanixPersoanje.danoZombie + 10;
					return daCadGol;
		}
		return daCadGol;
	}
	
	public virtual void OnTriggerEnter (Collider collZombie){
	
		// The torso sound acts as a cooldown: while it plays, further touches are ignored.
		if (enAtaqueZombie == true && campoVisionZombieGordo1.encajarGolpeDelZombie == true && !torsoPersonaje.audio.isPlaying)
		{
			switch(collZombie.tag)
			{
				
						case "espina dorsal":
								Jugabilidad.golpeConManoDerechaZombie = true;
								Jugabilidad.golpeConManoIzquierdaZombie = false;
								Jugabilidad.recibeGolpe = true;
								torsoPersonaje.audio.Play();
								quitarVidaEnGolpeCabezaDelante(queZombiHaGolpeado(Zombie.name));
								animacionesGolpeZombiDelante(collZombie.gameObject.tag);
						break;
			}
		
		}
		
	}
	
	public virtual void Start ()
	{
		enAtaqueZombie = false;
	//Aqui se coloca el objectitox:
			//Player
			personaje = GameObject.FindWithTag("Player");
		
	//Aqui se coloca el Zombie y su animacion:
			animZombie = Zombie.GetComponent<Animator>();
	
	//Aqui se coloca el personaje:
			animPersonaje = GameObject.FindWithTag("Player").GetComponent<Animator>();
			
			// Replaces whatever torsoPersonaje held from the inspector with the object tagged
			// "espina dorsal".
			torsoPersonaje = GameObject.FindWithTag("espina dorsal");
	}
	
	public virtual void Update ()
	{
		if (muerto == false)
		{
			EstaEnAtaqueZombie();
		}
	}
	
	public virtual void EstaEnAtaqueZombie ()
	{
				// Base-layer state names are hashed in the form Layer.State. Only these seven
				// attack states mark the zombie as attacking; every other state clears the flag.
				if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 1 Zombie Andando"))
				{
					enAtaqueZombie = true;
				
				} else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 2 Zombie Andando"))
				{
					enAtaqueZombie = true;
				
				} else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 3 Zombie Andando"))
				{
					enAtaqueZombie = true;
				
				} else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Zombie Cerca"))
				{
					enAtaqueZombie = true;
				
				} else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Zombie De Lejos"))
				{
					enAtaqueZombie = true;
				
				}else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 1 Encorbado"))
				{
					enAtaqueZombie = true;
				
				}else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque 2 Encorbado"))
				{
					enAtaqueZombie = true;
				
				}else{
					enAtaqueZombie = false;
				}
	}
	
	
}
