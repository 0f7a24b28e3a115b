/*
 * Handles weapon hits on a fat zombie's left leg. When a weapon trigger enters, OnTriggerEnter
 * checks that the player is mid-strike, strips the weapon object name to look up its damage, and
 * picks a front or rear path from the zombie animator's "personajeNoVisible" flag. Each path first
 * lowers the health float stored in the zombie's Animator and turns it into a percentage of
 * cabezaZombiGordo1.VidaZombiGordo. It then plays a hit reaction chosen by that percentage band
 * and by which lower strike the player's animator layer 1 is in. Both paths add experience and
 * wear down non-principal weapons through static state in sincronizarEquipo and Jugabilidad.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


[System.Serializable]
public class piernaIzquierdaZombiGordo1 : MonoBehaviour
{
   /// <summary>
   /// Start reads the Animator from this object into animZombie, so it must be assigned before the
   /// component starts.
   /// </summary>
   public GameObject zombie;

   /// <summary>
   /// Holds the health float "VidaActualZombie", the hit flags and the reaction states; any
   /// inspector value is replaced in Start.
   /// </summary>
   public Animator animZombie;

   public GameObject campoVisionZombie;

   /// <summary>
   /// Spawned once per played reaction, at the point sincronizarEquipo.DamePuntoSangreArma gives
   /// for the full weapon object name.
   /// </summary>
   public GameObject sangre;

   /// <summary>
   /// Every accepted hit puts sonidoGolpePiernas into this object's AudioSource and plays it, so
   /// the clip it held before stays replaced.
   /// </summary>
   public GameObject torso;

   public GameObject piernaIzquierda;

   /// <summary>
   /// Health after the last hit, taken from the Animator float minus the damage; OnTriggerEnter
   /// reads it again to compute the percentage passed to the reaction methods.
   /// </summary>
   public float vidaActualZombiGordo = 0;

   public bool muerto = false;

   /// <summary>
   /// Shows the raw percentage on each reaction call, for example "75".
   /// </summary>
   public GUIText prueba;

   public AudioClip sonidoGolpePiernas;

   /// <summary>
   /// Scratch value: health times 100, before dividing by the maximum.
   /// </summary>
   public float calculo;

   public float peo;

   /// <summary>
   /// Last percentage computed; both the damage methods and the reaction methods overwrite it.
   /// </summary>
   public float porcentaVidaActual;

   public float porcentaVidaZombi;


   [System.NonSerialized]
   public static bool golpepiernaDerecha = false;

   /// <summary>
   /// Health as a percentage of cabezaZombiGordo1.VidaZombiGordo. With a maximum of 200 and 150
   /// left, calculo is 15000 and the result is 75. Negative health gives a negative percentage. If
   /// the maximum is zero, the float quotient is infinite or NaN, and the explicit cast to decimal
   /// throws OverflowException.
   /// </summary>
   public decimal damePoercentaVida(float vidaActualZombi)
   {
      float r;
      calculo = vidaActualZombi * 100; 
      r = calculo / cabezaZombiGordo1.VidaZombiGordo;
      return ((decimal)r);
   }

   /// <summary>
   /// Front-hit reaction. A percentage above 50 up to 100 plays a walking ("Andar") reaction, and
   /// one above 0 up to 50 plays a hunched ("Encorbado") one. Within each band, the player's
   /// current lower strike picks the left or right variant on the same side. A played reaction
   /// spawns blood, sets contGolpe to 1 so OnTriggerEnter ignores further contacts, and starts
   /// cabezaZombiGordo1.EnAnimacionGolpe. nombreArma is the full object name, not the stripped one.
   /// </summary>
   public void animacionesGolpeZombiPiernaIzquierdaDelante(float porcentaVidaZombi, string nombreArma)
   {

     // The strike check compares the hash of the player's current state on animator layer 1 with
     // "Locomotion2.Golpe Inferior Izquierdo" or "...Derecho" joined with
     // Jugabilidad.estadoArmaSeleccionada, so each weapon state has its own strike states. If
     // neither matches, no reaction plays.
     porcentaVidaActual = porcentaVidaZombi;

     prueba.text = "" + porcentaVidaZombi;

     // Exactly 50 falls in the hunched band. At 0 or below, or above 100, no reaction plays and
     // contGolpe keeps its value, but the experience and durability steps below still run.
     if(porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
     {
       // ----------------------------- SI EL PERSONAJE CAMBIA DE UN LADO A OTRO, ZOMBI SEGUIRA VIVO -----------------------------
       if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Izquierda Andar",0);
          Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
          Jugabilidad.contGolpe = 1;
          StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
       else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Derecho Pierna Izquierda Andar",0);
          Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
          Jugabilidad.contGolpe = 1;
          StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
     }
     else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
     {
       if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Izquierda Encorbado",0);
           Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
           Jugabilidad.contGolpe = 1;
           StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
       else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
       {

          animZombie.Play("Recibir Golpe Inferior Derecho Pierna Izquierda Encorbado",0);
           Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
           Jugabilidad.contGolpe = 1;
           StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
     }

     //AQUI SUMAMOS LE 10 DE EXPERIENCIA
     sincronizarEquipo.expRecogida += 10;
     // aux2 keeps the total from before this hit: starting from 40, expRecogida becomes 50 and
     // aux2 becomes 40.
     sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida-10;
     sincronizarEquipo.expTotal += 10;

     //CARGAMOS EL PASTEL DE EXPERIENCIA
     sincronizarEquipo.porcentajeExperiencia.text = "+10";
     // Restarts the "+10" popup animation on the label at every hit.
     sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent<Animator> ().Play ("Mostrar Porcentaje Experiencia");

     // si no estoy usando un arma principal se gastara su durabilidad
     if (sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.cont].image.sprite.name) == false)
     {
        // Non-principal weapons lose 3 durability per hit. The check reads the bag slot at
        // sincronizarEquipo.cont, while the deduction applies to the entry at armaSeleccionado.
        sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado]-3;
     }
   }


   /// <summary>
   /// Rear-hit counterpart of the front method, with the same bands, blood, contGolpe and
   /// experience steps. Here a left strike plays the right-side reaction and a right strike plays
   /// the left-side one.
   /// </summary>
   public void animacionesGolpeZombiPiernaIzquierdaDetras(float porcentaVidaZombi, string nombreArma)
   {

     porcentaVidaActual = porcentaVidaZombi;

     prueba.text = "" + porcentaVidaZombi;

     if(porcentaVidaZombi <= 100 && porcentaVidaZombi > 50)
     {
       // ----------------------------- SI EL PERSONAJE CAMBIA DE UN LADO A OTRO, ZOMBI SEGUIRA VIVO -----------------------------
       if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Derecho Pierna Izquierda Andar",0);
          Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
          Jugabilidad.contGolpe = 1;
          StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
       else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Izquierda Andar",0);
          Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
          Jugabilidad.contGolpe = 1;
          StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
     }
     else if (porcentaVidaZombi <= 50 && porcentaVidaZombi > 0)
     {
       if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Derecho Pierna Izquierda Encorbado",0);
           Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
           Jugabilidad.contGolpe = 1;
           StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());
       }
       else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
       {
          animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Izquierda Encorbado",0);
           Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma (nombreArma), Quaternion.identity);
           Jugabilidad.contGolpe = 1;
           StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());

       }
     }

     //AQUI SUMAMOS LE 10 DE EXPERIENCIA
     sincronizarEquipo.expRecogida += 10;
     sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida-10;
     sincronizarEquipo.expTotal += 10;

     //CARGAMOS EL PASTEL DE EXPERIENCIA
     sincronizarEquipo.porcentajeExperiencia.text = "+10";
     sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent<Animator> ().Play ("Mostrar Porcentaje Experiencia");

     // si no estoy usando un arma principal se gastara su durabilidad
     if (sincronizarEquipo.dimeSiEsArmaPrincipal(sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado].image.sprite.name) == false)
     {
        // Same 3-point wear as the front path, but here both the check and the deduction use the
        // armaSeleccionado index.
        sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado]-3;
     }
   }


   /// <summary>
   /// Subtracts three times the weapon damage from the Animator's "VidaActualZombie" float, writes
   /// it back and recomputes the percentage; damage 10 takes 150 to 120. Health is not clamped and
   /// can go below zero. Nothing changes unless the player's "enCualquierGolpe" flag is set, which
   /// OnTriggerEnter already requires.
   /// </summary>
   public void quitarVidaEnGolpePiernaIzquierdaDelante(float dano)
   {
     if(SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
     {
        vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie")-dano*3;
        porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
        animZombie.SetFloat("VidaActualZombie",vidaActualZombiGordo);

        // The test is strictly below 50, so a hit landing exactly on 50 plays a hunched reaction
        // without setting the switch flag. The flag set here for the struck side is not reset in
        // this component.
        if(porcentaVidaActual < 50)
        {
          if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
          {
            animZombie.SetBool("cambioPiernaIzquierdaInferiorIzquierdoEncorbado",true);
            StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());
          }
          else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
          {
            animZombie.SetBool("cambioPiernaIzquierdaInferiorDerechoEncorbado",true);
            StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());
          }
        }
     }
   }


   /// <summary>
   /// Rear counterpart: same health update, with the left and right switch flags swapped.
   /// </summary>
   public void quitarVidaEnGolpePiernaIzquierdaDetras(float dano)
   {
     if(SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
     {
        vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie")-dano*3;
        porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
        animZombie.SetFloat("VidaActualZombie",vidaActualZombiGordo);

        if(porcentaVidaActual < 50)
        {
          if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo" + Jugabilidad.estadoArmaSeleccionada))
          {
            animZombie.SetBool("cambioPiernaIzquierdaInferiorDerechoEncorbado",true);
            StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());
          }
          else if(SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho" + Jugabilidad.estadoArmaSeleccionada))
          {
            animZombie.SetBool("cambioPiernaIzquierdaInferiorIzquierdoEncorbado",true);
            StartCoroutine (cabezaZombiGordo1.EnAnimacionGolpe());
          }
        }
     }
   }



   /// <summary>
   /// Maps a stripped weapon name to its "Dano" attribute from atributosArmas; each case passes its
   /// own name unchanged. An unlisted name returns 0, so the hit still plays reactions and gives
   /// experience but leaves health where it was.
   /// </summary>
   public int queArmaHaGolpeado(string nombreArma)
   {
     switch(nombreArma)
      {

        case "Llave Tubular":
        {
            return atributosArmas.DameAtributosArma("Llave Tubular", "Dano");
        }


        case "Tacon":
        {
            return atributosArmas.DameAtributosArma("Tacon", "Dano");
        }


        case "Porra":
        {
          return atributosArmas.DameAtributosArma("Porra", "Dano");
        }

        case "Baston Ligero":
        {
           return atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
        }


        case "Cuchillo Corto Ligero":
        {
           return atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
        }


        case "Cuchillo Largo Ligero":
        {
          return atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
        }


        case "Hoz Ligera":
        {
          return atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
        }


        case "Hacha Corta Ligera":
        {
           return atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
        }


        case "Alabarba Larga Ligera":
        {
          return atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
        }


        case "Alabarba Corta Ligera":
        {
          return atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
        }


        case "Martillo Ligero":
        {
          return atributosArmas.DameAtributosArma("Martillo Ligero", "Dano");
        }


        case "Piedra":
        {
          return atributosArmas.DameAtributosArma("Piedra", "Dano");
        }


        case "Alabarba Japonesa SemiPesada":
        {
          return atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
        }



        case "Acero Doble SemiPesado":
        {
            return atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
        }



        case "Hacha Barbara SemiPesada":
        {
            return atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
        }



        case "Palo con Clavos SemiPesado":
        {
            return atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
        }

        case "Maza SemiPesada":
        {
            return atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
        }

        case "Hacha Larga SemiPesada":
        {
            return atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
        }

        case "Guadana SemiPesada":
        {
            return atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
        }

        case "Guillotina SemiPesada":
        {
            return atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Dano");
        }

        case "Maza Pesada":
        {
            return atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
        }

        case "Martillo Pesado":
        {
            return atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
        }

        case "Hacha Pesada":
        {
           return atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
        }

        case "Espada Pesada":
        {
            return atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
        }

        case "Lanza":
        {
             return atributosArmas.DameAtributosArma("Lanza", "Dano");
        }

        case "Arco":
        {
             return atributosArmas.DameAtributosArma("Arco", "Dano");

        }

        default:
        {
          return 0;
        }
      }
   }


   public void OnTriggerEnter(Collider collArma)
   {
     // contGolpe must be 0, and each hit branch above sets it to 1, so further trigger contacts
     // do nothing until it is reset to 0 again. The player must also be in a strike, both by
     // "enCualquierGolpe" and encajarGolpeDelPersonaje.
     if(Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe")== true && collArma.gameObject.tag == "Arma" && Jugabilidad.contGolpe == 0)
     {
        // Assigning the clip before Play makes the leg-hit sound replace whatever the torso's
        // AudioSource held.
        torso.audio.clip = sonidoGolpePiernas;
        torso.audio.Play();

        //el nombre que tienen las armas en su comp bisel tienen que tener el mismo nombre que el del prefab, solo que con diferente terminación
        string sacarTerminaionNombreArma = collArma.gameObject.name;
        // Drops the last seven characters of the object name to get the key for queArmaHaGolpeado.
        // A name shorter than seven characters makes Substring throw.
        sacarTerminaionNombreArma = sacarTerminaionNombreArma.Substring (0,sacarTerminaionNombreArma.Length -7);

        // The zombie animator's "personajeNoVisible" flag picks the rear path. On both paths
        // health is lowered first, so the percentage passed to the reaction method already
        // includes this hit.
        if(animZombie.GetBool("personajeNoVisible") == true)
        {
          StartCoroutine(leHaDadoAlZombiePorDetras());
          quitarVidaEnGolpePiernaIzquierdaDetras(queArmaHaGolpeado(sacarTerminaionNombreArma));
          // The reaction gets the full object name, which DamePuntoSangreArma uses for the blood
          // position.
          animacionesGolpeZombiPiernaIzquierdaDetras((float)damePoercentaVida(vidaActualZombiGordo), collArma.gameObject.name);
        }
        else
        {
          StartCoroutine(leHaDadoAlZombie());
          quitarVidaEnGolpePiernaIzquierdaDelante(queArmaHaGolpeado(sacarTerminaionNombreArma));
          animacionesGolpeZombiPiernaIzquierdaDelante((float)damePoercentaVida(vidaActualZombiGordo), collArma.gameObject.name);
        }
    }
   }


   /// <summary>
   /// Raises "leHaDadoAlZombie" for half a second. If it is already raised, the call does nothing,
   /// so overlapping hits do not extend it.
   /// </summary>
   public IEnumerator leHaDadoAlZombie()
   {
     if(!animZombie.GetBool("leHaDadoAlZombie"))
     {
        animZombie.SetBool("leHaDadoAlZombie", true);
        yield return new WaitForSeconds(0.5f);
        animZombie.SetBool("leHaDadoAlZombie",false);
     }
   }


   /// <summary>
   /// Same pattern for "leHaDadoAlZombiePorDetras", held for two seconds.
   /// </summary>
   public IEnumerator leHaDadoAlZombiePorDetras()
   {
     if(!animZombie.GetBool("leHaDadoAlZombiePorDetras"))
     {
        animZombie.SetBool("leHaDadoAlZombiePorDetras", true);
        yield return new WaitForSeconds(2);
        animZombie.SetBool("leHaDadoAlZombiePorDetras",false);
     }
   }

   /// <summary>
   /// Must run before any trigger hit uses animZombie; zombie has to be assigned or this lookup
   /// throws.
   /// </summary>
   public void Start()
   {
     animZombie = (Animator) zombie.GetComponent(typeof(Animator));
   }


   public void Update()
   {}
}
