/*
 * Applies melee hits that land on the fat zombie's left leg collider: the weapon's name is mapped
 * to a damage value, scaled, subtracted from the life stored on cabezaZombiGordo, and turned into
 * a percentage of VidaZombiGordo. The percentage then picks one of three bands on the zombie's
 * animator: a short walking hit pulse, a short hunched hit pulse, or death. Which pulse or death
 * bool is used depends on the player's current attack state on animator layer 1 ("Golpe Inferior
 * Izquierdo" or "Golpe Inferior Derecho") and on whether the zombie was hit from behind, in which
 * case left and right are swapped. All state is shared through static members of other classes
 * (SeltanixPersoanje, cabezaZombiGordo, generalZombieGordo, campoVisionZombieGordo), so those must
 * be set up before a hit arrives.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class piernaIzquierdaZombiGordo : MonoBehaviour
{
    /// <summary>
    /// Prefab spawned with identity rotation at piernaIzquierda's position on every non-death hit
    /// that matches a known attack state.
    /// </summary>
    public GameObject sangre;
    
    public GameObject torso;
    
    public GameObject cabeza;
    
    public GameObject piernaDerecha;
    
    public GameObject piernaIzquierda;
    
    /// <summary>
    /// Receives the latest life percentage as text on every hit; must be assigned or the animation
    /// methods fail before any animator change.
    /// </summary>
    public GUIText prueba;
    
    /// <summary>
    /// Scratch value holding life times 100 from the last damePoercentaVida call.
    /// </summary>
    public float calculo;
    
    public float peo;
    
    [NonSerialized]
    public static bool golpepiernaDerecha;
    
    /// <summary>
    /// Returns life as a percentage of cabezaZombiGordo.VidaZombiGordo. For example, a life of 150
    /// with VidaZombiGordo 300 gives 15000 / 300 = 50; a negative life gives a negative percentage,
    /// which the animation methods treat as death.
    /// </summary>
    public virtual decimal damePoercentaVida(float vidaActualZombi)
    {
        float porcentajeVidaZombi = default(float);
        calculo = vidaActualZombi * 100;
        // Float division: a VidaZombiGordo of zero makes the quotient infinite or NaN, and the
        // decimal cast below then throws OverflowException.
        porcentajeVidaZombi = calculo / cabezaZombiGordo.VidaZombiGordo;
        return (decimal) porcentajeVidaZombi;
    }
    
    /// <summary>
    /// Chooses the zombie's reaction for a frontal hit from a percentage already reduced by
    /// quitarVidaEnGolpePiernaIzquierdaDelante. The percentage is stored and displayed first, so
    /// that happens even when the player's attack state matches neither lower hit and nothing else
    /// runs.
    /// </summary>
    public virtual void animacionesGolpeZombiPiernaIzquierdaDelante(float porcentaVidaZombi)
    {
        cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
        prueba.text = String.Empty + porcentaVidaZombi;
        // Band (50, 100] plays the walking hit. A value of exactly 50 goes to the hunched band,
        // and any value above 100 or at or below 0 reaches the death branch.
        if (!(porcentaVidaZombi > 100.00f) && !(porcentaVidaZombi <= 50.00f))
        {
            // Layer 1 of the player's animator is compared against full-path state hashes. In this
            // frontal case a left lower hit plays the left reaction.
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
            {
                StartCoroutine(recibirGolpeInferiorIzquierdoPiernaIzquierdaAndar());
                Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
            }
            else
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                {
                    StartCoroutine(recibirGolpeInferiorDerechoPiernaIzquierdaAndar());
                    Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
            }
        }
        else
        {
            // Band (0, 50]: same pattern as above, but the hunched pulses are used.
            if (!(porcentaVidaZombi > 50.00f) && !(porcentaVidaZombi <= 0))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    StartCoroutine(recibirGolpeInferiorIzquierdoPiernaIzquierdaEncorbado());
                    Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        StartCoroutine(recibirGolpeInferiorDerechoPiernaIzquierdaEncorbado());
                        Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                        StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                    }
                }
            }
            else
            {
                // Death branch. It sets the dead flag and a death bool and never resets them, so the
                // death transition stays armed.
                cabezaZombiGordo.muerto = true;
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    generalZombieGordo.animZombiGordo.SetBool(
                        "muertePiernaIzquierdaInferiorIzquierdo",
                        true);
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        generalZombieGordo.animZombiGordo.SetBool(
                            "muertePiernaIzquierdaInferiorDerecho",
                            true);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Mirror of the frontal method for hits from behind. Every left/right pairing is swapped, both
    /// for the hit pulses and for the death bools, since the player's left is the zombie's right
    /// from that side.
    /// </summary>
    public virtual void animacionesGolpeZombiPiernaIzquierdaDetras(float porcentaVidaZombi)
    {
        cabezaZombiGordo.porcentaVidaActual = porcentaVidaZombi;
        prueba.text = String.Empty + porcentaVidaZombi;
        if (!(porcentaVidaZombi > 100.00f) && !(porcentaVidaZombi <= 50.00f))
        {
            // The player's left lower hit plays the zombie's right-side walking reaction here.
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
            {
                StartCoroutine(recibirGolpeInferiorDerechoPiernaIzquierdaAndar());
                Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
            }
            else
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                {
                    StartCoroutine(recibirGolpeInferiorIzquierdoPiernaIzquierdaAndar());
                    Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
            }
        }
        else
        {
            // Band (0, 50] with the hunched pulses, still swapped.
            if (!(porcentaVidaZombi > 50.00f) && !(porcentaVidaZombi <= 0))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    StartCoroutine(recibirGolpeInferiorDerechoPiernaIzquierdaEncorbado());
                    Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        StartCoroutine(recibirGolpeInferiorIzquierdoPiernaIzquierdaEncorbado());
                        Instantiate(sangre, piernaIzquierda.transform.position, Quaternion.identity);
                        StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                    }
                }
            }
            else
            {
                // Death sets the same flag as the frontal path. Only the chosen death bool
                // differs.
                cabezaZombiGordo.muerto = true;
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    generalZombieGordo.animZombiGordo.SetBool(
                        "muertePiernaIzquierdaInferiorDerecho",
                        true);
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        generalZombieGordo.animZombiGordo.SetBool(
                            "muertePiernaIzquierdaInferiorIzquierdo",
                            true);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Deducts damage for a frontal hit and, once life is under half, raises the hunched-stance
    /// switch bool. That bool is never reset in this class. The subtraction only happens while
    /// either of the player's attack bools is set.
    /// </summary>
    public virtual void quitarVidaEnGolpePiernaIzquierdaDelante(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true || SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpeADosManos") == true)
        {
            // Damage is tripled. For example, a weapon value of 10 removes 30 life, and an unknown
            // weapon (0) removes none.
            cabezaZombiGordo.vidaActualZombiGordo -= dano * 3.00f;
            cabezaZombiGordo.porcentaVidaActual = (float) damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
            print(cabezaZombiGordo.porcentaVidaActual);
            // Below 50 only. Exactly 50 keeps the walking stance here, which matches the animation
            // methods' hunched band of (0, 50] but not at 50 itself.
            if (!(cabezaZombiGordo.porcentaVidaActual >= 50.00f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    generalZombieGordo.animZombiGordo.SetBool(
                        "cambioPiernaIzquierdaInferiorIzquierdoEncorbado",
                        true);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        generalZombieGordo.animZombiGordo.SetBool(
                            "cambioPiernaIzquierdaInferiorDerechoEncorbado",
                            true);
                        StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Behind-hit counterpart of the frontal damage method. Damage and threshold are identical;
    /// only the left/right switch bools are swapped.
    /// </summary>
    public virtual void quitarVidaEnGolpePiernaIzquierdaDetras(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true || SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpeADosManos") == true)
        {
            cabezaZombiGordo.vidaActualZombiGordo -= dano * 3.00f;
            cabezaZombiGordo.porcentaVidaActual = (float) damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo);
            print(cabezaZombiGordo.porcentaVidaActual);
            // A left lower hit from behind switches to the right-side hunched stance, and the
            // reverse for a right hit.
            if (!(cabezaZombiGordo.porcentaVidaActual >= 50.00f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Izquierdo"))
                {
                    generalZombieGordo.animZombiGordo.SetBool(
                        "cambioPiernaIzquierdaInferiorDerechoEncorbado",
                        true);
                    StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                }
                else
                {
                    if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash("Locomotion2.Golpe Inferior Derecho"))
                    {
                        generalZombieGordo.animZombiGordo.SetBool(
                            "cambioPiernaIzquierdaInferiorIzquierdoEncorbado",
                            true);
                        StartCoroutine(cabezaZombiGordo.EnAnimacionGolpe());
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Maps the colliding object's name to its damage through
    /// atributosArmas.DameAtributosArma(name, "Dano"). The match is exact and case-sensitive, so a
    /// renamed or instanced object whose name differs from every listed weapon takes the final
    /// branch.
    /// </summary>
    public virtual int queArmaHaGolpeado(string nombreArma)
    {
        {
            string arma = nombreArma;
            // Each branch passes the same literal it tested, so a new weapon needs both its name
            // here and an entry that DameAtributosArma recognises.
            if (arma == "Llave Tubular")
            {
                return atributosArmas.DameAtributosArma("Llave Tubular", "Dano");
            }
            else if (arma == "Tacon")
            {
                return atributosArmas.DameAtributosArma("Tacon", "Dano");
            }
            else if (arma == "Porra")
            {
                return atributosArmas.DameAtributosArma("Porra", "Dano");
            }
            else if (arma == "Baston Ligero")
            {
                return atributosArmas.DameAtributosArma("Baston Ligero", "Dano");
            }
            else if (arma == "Cuchillo Corto Ligero")
            {
                return atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano");
            }
            else if (arma == "Cuchillo Largo Ligero")
            {
                return atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano");
            }
            else if (arma == "Hoz Ligera")
            {
                return atributosArmas.DameAtributosArma("Hoz Ligera", "Dano");
            }
            else if (arma == "Hacha Corta Ligera")
            {
                return atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano");
            }
            else if (arma == "Alabarba Larga Ligera")
            {
                return atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano");
            }
            else if (arma == "Alabarba Corta Ligera")
            {
                return atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano");
            }
            else if (arma == "Piedra")
            {
                return atributosArmas.DameAtributosArma("Piedra", "Dano");
            }
            else if (arma == "Alabarba Japonesa SemiPesada")
            {
                return atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano");
            }
            else if (arma == "Acero Doble SemiPesado")
            {
                return atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano");
            }
            else if (arma == "Hacha Barbara SemiPesada")
            {
                return atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano");
            }
            else if (arma == "Palo con Clavos SemiPesado")
            {
                return atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano");
            }
            else if (arma == "Maza SemiPesada")
            {
                return atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano");
            }
            else if (arma == "Hacha Larga SemiPesada")
            {
                return atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano");
            }
            else if (arma == "Guadana SemiPesada")
            {
                return atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano");
            }
            else if (arma == "Maza Pesada")
            {
                return atributosArmas.DameAtributosArma("Maza Pesada", "Dano");
            }
            else if (arma == "Martillo Pesado")
            {
                return atributosArmas.DameAtributosArma("Martillo Pesado", "Dano");
            }
            else if (arma == "Hacha Pesada")
            {
                return atributosArmas.DameAtributosArma("Hacha Pesada", "Dano");
            }
            else if (arma == "Espada Pesada")
            {
                return atributosArmas.DameAtributosArma("Espada Pesada", "Dano");
            }
            else if (arma == "Lanza")
            {
                return atributosArmas.DameAtributosArma("Lanza", "Dano");
            }
            else if (arma == "Arco")
            {
                return atributosArmas.DameAtributosArma("Arco", "Dano");
            }
            else
            {
                // Unlisted or null names deal no damage, but OnTriggerEnter still runs the
                // animation step with the unchanged percentage.
                return 0;
            }
        }
    }
    
    /// <summary>
    /// Entry point for a hit. The player's "enCualquierGolpe" bool must be true, and the torso's
    /// audio source acts as a gate: while its hit sound is playing, further contacts are ignored,
    /// which keeps one swing from landing several times.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collArma)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
        {
            if (!torso.audio.isPlaying)
            {
                torso.audio.Play();
                // Written before this hit's damage is applied, so the animator receives the value
                // that cabezaZombiGordo.porcentaVidaZombi held before this call.
                generalZombieGordo.animZombiGordo.SetFloat(
                    "porcentaVidaZombie",
                    cabezaZombiGordo.porcentaVidaZombi);
                // The vision flag decides the side. Being outside the zombie's field of view
                // counts as a hit from behind.
                if (campoVisionZombieGordo.fueraCampoVisionZombie == true)
                {
                    StartCoroutine(cabezaZombiGordo.leHaDadoAlZombiePorDetras());
                    // Order matters: life must be reduced before the percentage is recomputed for
                    // the animation step, or the reaction would use the previous life.
                    quitarVidaEnGolpePiernaIzquierdaDetras(
                        queArmaHaGolpeado(collArma.gameObject.name));
                    // The percentage is recomputed from the reduced life rather than read back
                    // from porcentaVidaActual; both come from the same formula.
                    animacionesGolpeZombiPiernaIzquierdaDetras(
                        (float) damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
                }
                else
                {
                    // Frontal path: same order as behind, using the unswapped methods.
                    StartCoroutine(cabezaZombiGordo.leHaDadoAlZombie());
                    quitarVidaEnGolpePiernaIzquierdaDelante(queArmaHaGolpeado(collArma.gameObject.name));
                    animacionesGolpeZombiPiernaIzquierdaDelante((float) damePoercentaVida(cabezaZombiGordo.vidaActualZombiGordo));
                }
            }
        }
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    /// <summary>
    /// Pulses an animator bool true for 0.10 seconds and then false, so the transition fires once
    /// per hit. If a second pulse of the same bool overlaps, the first one's reset ends both early.
    /// The three coroutines below follow the same pattern with their own bools.
    /// </summary>
    public virtual IEnumerator recibirGolpeInferiorIzquierdoPiernaIzquierdaAndar()
    {
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaIzquierdaAndar", true);
        // Scaled game time: with Time.timeScale at 0 the bool stays true until time resumes.
        yield return new WaitForSeconds(0.10f);
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaIzquierdaAndar", false);
    }
    
    public virtual IEnumerator recibirGolpeInferiorDerechoPiernaIzquierdaAndar()
    {
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaIzquierdaAndar", true);
        yield return new WaitForSeconds(0.10f);
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaIzquierdaAndar", false);
    }
    
    public virtual IEnumerator recibirGolpeInferiorIzquierdoPiernaIzquierdaEncorbado()
    {
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaIzquierdaEncorbado", true);
        yield return new WaitForSeconds(0.10f);
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorIzquierdoPiernaIzquierdaEncorbado", false);
    }
    
    public virtual IEnumerator recibirGolpeInferiorDerechoPiernaIzquierdaEncorbado()
    {
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaIzquierdaEncorbado", true);
        yield return new WaitForSeconds(0.10f);
        generalZombieGordo.animZombiGordo.SetBool("recibirGolpeInferiorDerechoPiernaIzquierdaEncorbado", false);
    }
    
    public virtual void Main()
    {
    }
}
