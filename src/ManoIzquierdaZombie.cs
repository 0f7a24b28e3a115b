/*
 * Handles a hit from a zombie's left hand on the player. Unless the static muerto is set, Update
 * checks the zombie animator's base layer against eight attack states, stores the result in
 * enAtaqueZombie and copies it to the animator's enAtaqueZombie parameter. OnTriggerEnter acts on
 * a collider tagged "espina dorsal" only when the zombie is attacking,
 * campoVisionZombieGordo1.encajarGolpeDelZombie is true and the torso audio is silent. It then
 * records a left-hand hit in Jugabilidad, plays the sound, lowers life by an amount chosen by
 * name, and triggers blood and hit reactions. Start must run before these, since it looks up the
 * animators and the torso.
 */
using UnityEngine;

public class ManoIzquierdaZombie : MonoBehaviour {

	public static GameObject personaje;
	public float suavidadLookAt = 0.5f;
	
	//Aqui se colocan los huesos a recibir:
	//mano
	//torso
	//perdigon (objeto del inspector)
	public GameObject torsoPersonaje;
	public Transform manoIzquierdaZombie;
	public GameObject sangre;
	
	public GameObject Zombie;
	
	public Animator animZombie;
	
	/// <summary>
	/// Static, so all instances share one player animator, and each Start reassigns it.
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
		// vida is multiplied by 100 and divided by Jugabilidad.vidaPersonaje, and calculo keeps
		// the multiplied value. vida 25 with vidaPersonaje 50 gives 50.
		calculo = vida * 100f;
		/*30 _____ 50%
		  100 ____x   ======== 50/100*30 */
		float personaPorcen = calculo/Jugabilidad.vidaPersonaje;
		return (decimal)personaPorcen;
	}
	
		public virtual void animacionesGolpeZombiDelante (string collPersonaje)
	{
		if (collPersonaje == "espina dorsal"){
								Instantiate(sangre, manoIzquierdaZombie.transform.position,Quaternion.identity);
								animPersonaje.Play("Recibir Golpe Izquierdo",0);
								animPersonaje.Play("Recibir Golpe Izquierdo",1);
		}
		
	}
	
	public virtual void quitarVidaEnGolpeCabezaDelante (float dano)
	{
		 if (Jugabilidad.barraDuracionVidaPersonaje.value > 0)
   			{
   				// Subtracts dano and shows the rounded result. Because of the above-zero guard,
   				// the death is recorded once each time the bar reaches zero.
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
					// The scene zombie and its instantiated clone both deal a fixed 50. The Canijo
					// cases add to SeltanixPersoanje.danoZombie, and any unlisted name deals 0.
					daCadGol = 50;
					return daCadGol;
			
			case "Zombie Gordo Ultimate(Clone)":
					daCadGol = 50;
					return daCadGol;

			case "Zombie Canijo Normal":
					daCadGol = SeltanixPersoanje.danoZombie + 5;
					return daCadGol;
			
			case "Zombie Canijo Fuerte":
					daCadGol = SeltanixPersoanje.danoZombie + 10;
					return daCadGol;
		}
		return daCadGol;
	}
	
	public virtual void OnTriggerEnter (Collider collZombie){
	
		if (enAtaqueZombie == true && campoVisionZombieGordo1.encajarGolpeDelZombie == true && !torsoPersonaje.audio.isPlaying)
		{
			switch(collZombie.tag)
			{
				
						case "espina dorsal":
								// Both hand flags are written, so only the hand that touched last
								// reads true.
								Jugabilidad.golpeConManoDerechaZombie = false;
								Jugabilidad.golpeConManoIzquierdaZombie = true;
								Jugabilidad.recibeGolpe = true;
								// While this sound plays, the isPlaying check above blocks further
								// hits.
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
				
				}else if(animZombie.GetCurrentAnimatorStateInfo(0).nameHash == Animator.StringToHash("Golpes.Ataque Atras Zombie"))
				{
					enAtaqueZombie = true;
				
				}else{
					enAtaqueZombie = false;
				}
				
				// Written every frame while muerto is false, so the animator's enAtaqueZombie
				// parameter follows this frame's check.
				animZombie.SetBool("enAtaqueZombie",enAtaqueZombie);
	}
	
	
}
