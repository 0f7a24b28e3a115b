/*
 * Handles weapon hits on the fat zombie's right leg. When a collider tagged Arma enters the
 * trigger during a player attack, it plays a sound and looks up the weapon's damage by name. It
 * subtracts three times that damage from the life kept in the zombie's Animator and turns the
 * remainder into a percentage of cabezaZombiGordo1.VidaZombiGordo. That percentage and the
 * player's current attack state on Animator layer 1 pick the reaction clip. A hit from behind,
 * read from the personajeNoVisible Animator bool, swaps the left and right reactions. Each
 * processed hit also awards experience and can wear down the selected weapon.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class piernaDerechaZombiGordo1 : MonoBehaviour
{
    public GameObject zombie;
    public Animator animZombie;
    public GameObject campoVisionZombie;
    public GameObject sangre;
    public GameObject torso;
    public GameObject piernaDerecha;
    /// <summary>
    /// Life after the latest hit; the Animator float VidaActualZombie carries the running value
    /// from one hit to the next.
    /// </summary>
    public float vidaActualZombiGordo;
    public bool muerto;
    public AudioClip sonidoGolpePiernas;
    public GUIText prueba;
    /// <summary>
    /// Intermediate vida * 100 left over from the last percentage calculation.
    /// </summary>
    public float calculo;
    public float peo;
    /// <summary>
    /// Life percentage from the latest hit, written by the quitarVida methods and then again by the
    /// animation methods with the same number.
    /// </summary>
    public float porcentaVidaActual;
    public float porcentaVidaZombi;
    [NonSerialized]
    public static bool golpepiernaDerecha;
    
    public piernaDerechaZombiGordo1()
    {
    }
    
    /// <summary>
    /// Returns life as a percentage of cabezaZombiGordo1.VidaZombiGordo: with 300 left out of 600
    /// it computes 30000 / 600 = 50. Negative life gives a negative percentage.
    /// </summary>
    public virtual decimal damePoercentaVida(float vidaActualZombi)
    {
        float porcentaVida;
        porcentaVida = default(float);
        calculo = vidaActualZombi * 100f;
        porcentaVida = calculo / cabezaZombiGordo1.VidaZombiGordo;
        return (decimal)porcentaVida;
    }
    
    /// <summary>
    /// Chooses the front reaction clip from the life percentage and the player's layer 1 attack
    /// state, then always awards experience and may wear the weapon. Stooped clips play for 0 &lt;
    /// p &lt;= 50 and walking clips for 50 &lt; p &lt;= 100. No clip plays above 100 or at 0 and
    /// below.
    /// </summary>
    public virtual void animacionesGolpeZombiPiernaDerechaDelante(float porcentaVidaZombi, string nombreArma)
    {
        porcentaVidaActual = porcentaVidaZombi;
        // Shows the percentage as text on the prueba label.
        prueba.text = RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
        // True when p > 100 or p <= 50; the else branch below covers 50 < p <= 100.
        if (!((!(porcentaVidaZombi > 100f)) && !(porcentaVidaZombi <= 50f)))
        {
            // This empty branch catches p > 100 and p <= 0, so the else-ifs run only for 0 < p <=
            // 50, for example p = 40.
            if ((!((!(porcentaVidaZombi > 50f)) && !(porcentaVidaZombi <= 0))))
            {
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                // The player's state name is built from a fixed prefix plus the selected weapon's
                // state, so the hash matches only for the current weapon's lower-left swing.
                animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Derecha Encorbado", 0);
                Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                // OnTriggerEnter ignores further contacts while contGolpe is not 0.
                Jugabilidad.contGolpe = 1;
                // Starts the shared coroutine from cabezaZombiGordo1 on this component, so it runs
                // here and stops if this component is disabled.
                StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                // Lower-right swing from the front, the same steps as the left case with the
                // Derecho clip.
                animZombie.Play("Recibir Golpe Inferior Derecho Pierna Derecha Encorbado", 0);
                Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
        {
            // Reached for 50 < p <= 100, for example p = 75, and plays the walking version of the
            // reaction.
            animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Derecha Andar", 0);
            Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
            Jugabilidad.contGolpe = 1;
            StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
        }
        else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
        {
            animZombie.Play("Recibir Golpe Inferior Derecho Pierna Derecha Andar", 0);
            Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
            Jugabilidad.contGolpe = 1;
            StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
        }
        // Runs after any branch, even when no clip played, so every call pays 10 experience.
        sincronizarEquipo.expRecogida += 10;
        // aux2 keeps the total from before this hit: 30 becomes 40 and aux2 is 30.
        sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 10;
        sincronizarEquipo.expTotal += 10;
        sincronizarEquipo.porcentajeExperiencia.text = "+10";
        ((Animator)((Component)sincronizarEquipo.porcentajeExperiencia).gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
        // The same armaSeleccionado index picks the bag slot whose sprite name is checked and the
        // durability entry; a weapon not reported as principal loses 3 per hit.
        if (!sincronizarEquipo.dimeSiEsArmaPrincipal(((UnityEngine.Object)((Selectable)sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado]).image.sprite).name))
            sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3;
    }
    
    /// <summary>
    /// Mirror of the front method with the same percentage ranges, except a lower-left swing plays
    /// the Derecho clip and a lower-right swing plays the Izquierdo clip.
    /// </summary>
    public virtual void animacionesGolpeZombiPiernaDerechaDetras(float porcentaVidaZombi, string nombreArma)
    {
        porcentaVidaActual = porcentaVidaZombi;
        prueba.text = RuntimeServices.op_Addition(string.Empty, porcentaVidaZombi);
        // True when p > 100 or p <= 50, as in the front method.
        if (!((!(porcentaVidaZombi > 100f)) && !(porcentaVidaZombi <= 50f)))
        {
            // Empty for p > 100 or p <= 0, leaving the stooped clips for 0 < p <= 50.
            if ((!((!(porcentaVidaZombi > 50f)) && !(porcentaVidaZombi <= 0))))
            {
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                // Left swing from behind plays the right-side stooped reaction.
                animZombie.Play("Recibir Golpe Inferior Derecho Pierna Derecha Encorbado", 0);
                Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                // Right swing from behind plays the left-side stooped reaction.
                animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Derecha Encorbado", 0);
                Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
        {
            // For 50 < p <= 100 the walking reaction is used with the sides swapped as well.
            animZombie.Play("Recibir Golpe Inferior Derecho Pierna Derecha Andar", 0);
            Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
            Jugabilidad.contGolpe = 1;
            StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
        }
        else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
        {
            animZombie.Play("Recibir Golpe Inferior Izquierdo Pierna Derecha Andar", 0);
            Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
            Jugabilidad.contGolpe = 1;
            StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
        }
        // Experience and weapon wear run for every call, the same as in the front method.
        sincronizarEquipo.expRecogida += 10;
        sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 10;
        sincronizarEquipo.expTotal += 10;
        sincronizarEquipo.porcentajeExperiencia.text = "+10";
        ((Animator)((Component)sincronizarEquipo.porcentajeExperiencia).gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
        if (!sincronizarEquipo.dimeSiEsArmaPrincipal(((UnityEngine.Object)((Selectable)sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado]).image.sprite).name))
            sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3;
    }
    
    /// <summary>
    /// Applies damage only while the player's Animator reports enCualquierGolpe. The new life is
    /// the Animator float minus three times the damage: 200 - 10 * 3 = 170. Below 50 percent it
    /// sets a stooped-transition bool chosen by the swing side.
    /// </summary>
    public virtual void quitarVidaEnGolpePiernaDerechaDelante(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
        {
            // Reads life from the Animator and not from vidaActualZombiGordo, so any other script
            // that changes the float is taken into account.
            vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - dano * 3f;
            porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
            // Writing back before any further hit lets the next call start from the reduced value.
            animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);
            // Strictly below 50 percent; at exactly 50 no transition bool is set.
            if (!(porcentaVidaActual >= 50f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
                {
                    // The bools are only set to true here and never cleared in this component.
                    animZombie.SetBool("cambioPiernaDerechaInferiorIzquierdoEncorbado", true);
                    StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioPiernaDerechaInferiorDerechoEncorbado", true);
                    StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
                }
            }
        }
    }
    
    /// <summary>
    /// Same as the front version, but the lower-left swing sets the Derecho transition bool and the
    /// lower-right swing sets the Izquierdo one.
    /// </summary>
    public virtual void quitarVidaEnGolpePiernaDerechaDetras(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
        {
            // Example: life 120 and damage 20 give 120 - 60 = 60.
            vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - dano * 3f;
            porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
            animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);
            if (!(porcentaVidaActual >= 50f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioPiernaDerechaInferiorDerechoEncorbado", true);
                    StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior Derecho", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioPiernaDerechaInferiorIzquierdoEncorbado", true);
                    StartCoroutine_Auto(cabezaZombiGordo1.EnAnimacionGolpe());
                }
            }
        }
    }
    
    /// <summary>
    /// Looks up the Dano attribute of a recognised weapon name by exact, case-sensitive match; the
    /// name must already have the Unity clone suffix removed.
    /// </summary>
    public virtual int queArmaHaGolpeado(string nombreArma)
    {
        if (RuntimeServices.EqualityOperator(nombreArma, "Llave Tubular"))
            return atributosArmas.DameAtributosArma("Llave Tubular", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Tacon"))
            return atributosArmas.DameAtributosArma("Tacon", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Porra"))
            return atributosArmas.DameAtributosArma("Porra", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Baston Ligero"))
            return atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Cuchillo Corto Ligero"))
            return atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Cuchillo Largo Ligero"))
            return atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Hoz Ligera"))
            return atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Hacha Corta Ligera"))
            return atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Alabarba Larga Ligera"))
            return atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Alabarba Corta Ligera"))
            return atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Martillo Ligero"))
            return atributosArmas.DameAtributosArma("Martillo Ligero", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Piedra"))
            return atributosArmas.DameAtributosArma("Piedra", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Alabarba Japonesa SemiPesada"))
            return atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Acero Doble SemiPesado"))
            return atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Hacha Barbara SemiPesada"))
            return atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Palo con Clavos SemiPesado"))
            return atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Maza SemiPesada"))
            return atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Hacha Larga SemiPesada"))
            return atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Guadana SemiPesada"))
            return atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Guillotina SemiPesada"))
            return atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Maza Pesada"))
            return atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Martillo Pesado"))
            return atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Hacha Pesada"))
            return atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Espada Pesada"))
            return atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Lanza"))
            return atributosArmas.DameAtributosArma("Lanza", "Dano");
        else if (RuntimeServices.EqualityOperator(nombreArma, "Arco"))
            return atributosArmas.DameAtributosArma("Arco", "Dano");
        // Unknown names give 0 damage, but the caller still plays the reaction and awards
        // experience.
        return 0;
    }
    
    /// <summary>
    /// Processes one weapon contact with the leg collider.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collArma)
    {
        // Needs the player's hit-window flag, an attack in progress, a collider tagged Arma, and
        // contGolpe at 0. The animation methods set contGolpe to 1, so later contacts are ignored
        // until other code sets it back to 0.
        if (((Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true) && RuntimeServices.EqualityOperator(collArma.gameObject.tag, "Arma")) && Jugabilidad.contGolpe == 0)
        {
            // The clip is played through the torso's AudioSource, so leg hits share that source
            // with anything else it plays.
            torso.audio.clip = sonidoGolpePiernas;
            torso.audio.Play();
            string nameArma = ((UnityEngine.Object)((Component)collArma).gameObject).name;
            // Removes the last seven characters, which fits Unity's "(Clone)" suffix:
            // "Porra(Clone)" becomes "Porra". A name shorter than seven characters throws
            // ArgumentOutOfRangeException.
            nameArma = nameArma.Substring(0, nameArma.Length - 7);
            // personajeNoVisible is the bool the vision component writes to its zombie's Animator
            // each frame.
            if (animZombie.GetBool("personajeNoVisible") == true)
            {
                StartCoroutine_Auto(leHaDadoAlZombiePorDetras());
                // Damage goes first so vidaActualZombiGordo holds the new life when the percentage
                // is computed. The animation method gets the full object name including its
                // suffix, which is then passed to DamePuntoSangreArma.
                quitarVidaEnGolpePiernaDerechaDetras((float)queArmaHaGolpeado(nameArma));
                animacionesGolpeZombiPiernaDerechaDetras((float)damePoercentaVida(vidaActualZombiGordo), ((UnityEngine.Object)((Component)collArma).gameObject).name);
            }
            else
            {
                StartCoroutine_Auto(leHaDadoAlZombie());
                quitarVidaEnGolpePiernaDerechaDelante((float)queArmaHaGolpeado(nameArma));
                // Same order for a frontal hit: life update, then percentage, then reaction.
                animacionesGolpeZombiPiernaDerechaDelante((float)damePoercentaVida(vidaActualZombiGordo), ((UnityEngine.Object)((Component)collArma).gameObject).name);
            }
        }
    }
    
    /// <summary>
    /// Sets the leHaDadoAlZombie bool for half a second.
    /// </summary>
    public virtual IEnumerator leHaDadoAlZombie()
    {
        // If the bool is already true, the call ends at once, so a second hit neither restarts nor
        // shortens the running timer.
        if (!animZombie.GetBool("leHaDadoAlZombie"))
        {
            animZombie.SetBool("leHaDadoAlZombie", true);
            yield return new WaitForSeconds(0.5f);
            animZombie.SetBool("leHaDadoAlZombie", false);
        }
    }
    
    /// <summary>
    /// Same pattern for a hit from behind, but the bool stays true for two seconds.
    /// </summary>
    public virtual IEnumerator leHaDadoAlZombiePorDetras()
    {
        if (!animZombie.GetBool("leHaDadoAlZombiePorDetras"))
        {
            animZombie.SetBool("leHaDadoAlZombiePorDetras", true);
            yield return new WaitForSeconds(2);
            animZombie.SetBool("leHaDadoAlZombiePorDetras", false);
        }
    }
    
    /// <summary>
    /// Caches the Animator of the assigned zombie object; every hit method uses this field, so
    /// zombie must be assigned in the Inspector.
    /// </summary>
    public virtual void Start()
    {
        animZombie = (Animator)zombie.GetComponent(typeof(Animator));
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
