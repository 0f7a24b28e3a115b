/*
 * Handles weapon hits on the fat zombie's torso: OnTriggerEnter accepts a hit only under several
 * gates, then picks a back or front path from the zombie animator's "personajeNoVisible" bool.
 * Along that path it first takes life from the animator float "VidaActualZombie" and then turns
 * the remaining life into a percentage of cabezaZombiGordo1.VidaZombiGordo. That percentage
 * selects a band: a walking reaction, a hunched reaction, or death. Within the band, the player's
 * current layer-1 attack state selects the animation or ragdoll impulse. Each matched branch sets
 * the shared static Jugabilidad.contGolpe to 1, and each accepted hit updates the static
 * experience and weapon-wear fields in sincronizarEquipo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reacts to the torso being struck. Most of the zombie's state (life, walking or hunched, hit
/// flags) is kept as Animator parameters rather than as fields, so this component and others that
/// read the same animator see the same values.
/// </summary>
[Serializable]
public class torsoZombiGordo1 : MonoBehaviour
{
    /// <summary>
    /// Root object of the zombie; Start takes its Animator, and CaidaMuerteTorso destroys its own
    /// Rigidbody and Collider so the bone rigidbodies can take over the fall.
    /// </summary>
    public GameObject zombie;

    /// <summary>
    /// Replaced in Start by the Animator on zombie, so a value assigned in the inspector does not
    /// survive. Its parameters act as state: VidaActualZombie, zombieAndar, muerto,
    /// personajeNoVisible and the leHaDadoAlZombie flags.
    /// </summary>
    public Animator animZombie;

    public GameObject campoVisionZombie;

    /// <summary>
    /// Life after the most recent accepted hit, computed from the animator float minus tripled
    /// damage. It only changes when the player animator's enCualquierGolpe is true; otherwise the
    /// animation step reads the previous value.
    /// </summary>
    public float vidaActualZombiGordo;

    /// <summary>
    /// Set true only in a death branch whose attack state matched. Once true, OnTriggerEnter
    /// ignores every later weapon contact.
    /// </summary>
    public bool muerto;

    private bool activarCharcoSangre;

    /// <summary>
    /// The eleven bone rigidbodies below stay under animation until CaidaMuerteTorso makes each one
    /// non-kinematic and turns its collider solid. This lower spine bone receives the death impulse
    /// for left, right and low attacks.
    /// </summary>
    public Rigidbody spine_IK_00_int;

    /// <summary>
    /// Upper spine bone; it receives the death impulse for the three upper attacks.
    /// </summary>
    public Rigidbody spine_IK_01_int;

    public Rigidbody l_Hip_int;

    public Rigidbody l_Knee_int;

    public Rigidbody r_Hip_int;

    public Rigidbody r_Knee_int;

    public Rigidbody l_IK_Shoulder_int;

    public Rigidbody l_IK_Elbow_int;

    public Rigidbody r_IK_Shoulder_int;

    public Rigidbody r_IK_Elbow_int;

    public Rigidbody head_00_int;

    /// <summary>
    /// Played on the torso's AudioSource for every accepted hit.
    /// </summary>
    public AudioClip sonidoGolpeTorso;

    /// <summary>
    /// Played on the torso's AudioSource when CaidaMuerteTorso runs.
    /// </summary>
    public AudioClip sonidoMuerteTorsoZombie;

    /// <summary>
    /// Played once, with looping switched off, on the stadium source shared through Jugabilidad
    /// when the zombie dies.
    /// </summary>
    public AudioClip sonidoYeahh;

    /// <summary>
    /// Prefab spawned once per matched branch, at the point sincronizarEquipo.DamePuntoSangreArma
    /// gives for the weapon.
    /// </summary>
    public GameObject sangre;

    /// <summary>
    /// Its AudioSource plays both the hit clip and the death clip, so a death sound replaces any
    /// hit sound still playing.
    /// </summary>
    public GameObject torso;

    public GUIText prueba;

    /// <summary>
    /// Intermediate value life × 100, overwritten by every damePoercentaVida call.
    /// </summary>
    public float calculo;

    public float peo;

    /// <summary>
    /// Written by both the damage methods and the animation methods, so it holds the percentage
    /// from the most recent of those calls.
    /// </summary>
    public float porcentaVidaActual;

    /// <summary>
    /// The two animation methods take a parameter with this same name, so inside them the name
    /// refers to the parameter and not to this field.
    /// </summary>
    public float porcentaVidaZombi;

    /// <summary>
    /// Static, so one value is shared by every instance of this component.
    /// </summary>
    [NonSerialized]
    public static bool golpeTorso;

    /// <summary>
    /// Slow-motion time accumulated by BulletTime; it goes back to zero once it passes
    /// slowTimeAllowed.
    /// </summary>
    public float curretSlowMo;

    /// <summary>
    /// Threshold for curretSlowMo in BulletTime; with 2 and steps of 0.3, the seventh slowed call
    /// is the one that crosses it.
    /// </summary>
    public float slowTimeAllowed;

    /// <summary>
    /// Gives slowTimeAllowed its default of 2 when the component is created.
    /// </summary>
    public torsoZombiGordo1()
    {
        slowTimeAllowed = 2f;
    }

    /// <summary>
    /// Switches the zombie to ragdoll and pushes one bone. The impulse and torque are the given
    /// axis values multiplied by the weapon's force. For example, "Hacha Pesada(Clone)" gives 50,
    /// so fx = -17 becomes an impulse of -850 on the bone's local x. A name that DameFuerzaArma
    /// does not know gives 0, and the bones fall with no push.
    /// </summary>
    public virtual void CaidaMuerteTorso(string nombreArma, float fx, float fy, float fz, float tx, float ty, float tz, Rigidbody torcela)
    {
        // Non-kinematic bodies are moved by physics instead of by the animation, so the body can
        // collapse.
        spine_IK_00_int.isKinematic = false;
        spine_IK_01_int.isKinematic = false;
        l_Hip_int.isKinematic = false;
        l_Knee_int.isKinematic = false;
        r_Hip_int.isKinematic = false;
        r_Knee_int.isKinematic = false;
        l_IK_Shoulder_int.isKinematic = false;
        l_IK_Elbow_int.isKinematic = false;
        r_IK_Shoulder_int.isKinematic = false;
        r_IK_Elbow_int.isKinematic = false;
        head_00_int.isKinematic = false;
        // With isTrigger off, the bone colliders collide with the floor and each other instead of
        // passing through them.
        spine_IK_00_int.collider.isTrigger = false;
        spine_IK_01_int.collider.isTrigger = false;
        l_Hip_int.collider.isTrigger = false;
        l_Knee_int.collider.isTrigger = false;
        r_Hip_int.collider.isTrigger = false;
        r_Knee_int.collider.isTrigger = false;
        l_IK_Shoulder_int.collider.isTrigger = false;
        l_IK_Elbow_int.collider.isTrigger = false;
        r_IK_Shoulder_int.collider.isTrigger = false;
        r_IK_Elbow_int.collider.isTrigger = false;
        head_00_int.collider.isTrigger = false;
        // Removes the root body and collider so they stop holding the hierarchy up and stop
        // catching weapon hits; Unity performs the destruction at the end of the current frame,
        // not immediately.
        UnityEngine.Object.Destroy(zombie.rigidbody);
        UnityEngine.Object.Destroy(zombie.collider);
        // Needs the full object name including "(Clone)", which is what both callers pass.
        // queArmaHaGolpeado instead gets the trimmed name.
        int fuerza = DameFuerzaArma(nombreArma);
        // The force is relative, so it acts along torcela's own axes; the same numbers push in
        // different world directions depending on how the bone is facing.
        torcela.AddRelativeForce(new Vector3(fx * (float)fuerza, fy * (float)fuerza, fz * (float)fuerza), ForceMode.Impulse);
        torcela.AddRelativeTorque(new Vector3(tx * (float)fuerza, ty * (float)fuerza, tz * (float)fuerza), ForceMode.Impulse);
        torso.audio.clip = sonidoMuerteTorsoZombie;
        torso.audio.Play();
        // Looping is turned off before the clip is swapped, so the stadium source plays the cheer
        // once instead of repeating it.
        Jugabilidad.sonidoEstadio.audio.loop = false;
        Jugabilidad.sonidoEstadio.audio.clip = sonidoYeahh;
        Jugabilidad.sonidoEstadio.audio.Play();
    }

    /// <summary>
    /// Percentage of remaining life: life × 100 divided by cabezaZombiGordo1.VidaZombiGordo. For
    /// example, life 150 with a maximum of 300 gives 15000 / 300 = 50. Negative life gives a
    /// negative percentage. A zero maximum gives an infinite or NaN float, and converting that to
    /// decimal throws OverflowException.
    /// </summary>
    public virtual decimal damePoercentaVida(float vidaActualZombi)
    {
        float porcentaje = default(float);
        calculo = vidaActualZombi * 100f;
        porcentaje = calculo / cabezaZombiGordo1.VidaZombiGordo;
        return (decimal)porcentaje;
    }

    /// <summary>
    /// Plays the hit reaction for a hit from the front. porcentaVidaZombi picks the band: above 50
    /// and up to 100 gives a walking reaction, above 0 and up to 50 a hunched one, and anything
    /// else (0 or below, or above 100) goes to the death branch. For example, 75 is walking,
    /// exactly 50 is hunched and 120 dies. The experience and wear bookkeeping at the end runs
    /// after every band, even when no attack state matched.
    /// </summary>
    public virtual void animacionesGolpeZombiTorsoDelante(float porcentaVidaZombi, string nombreArma)
    {
        porcentaVidaActual = porcentaVidaZombi;
        // Written as negated comparisons, so a NaN percentage passes both tests and is treated as
        // the walking band.
        if (!(porcentaVidaZombi > 100f) && !(porcentaVidaZombi <= 50f))
        {
            // Records the walking posture on the animator. The death branch later reads this flag
            // for the upper attack.
            animZombie.SetBool("zombieAndar", true);
            // Identifies the player's attack by hashing "Locomotion2.Golpe …" joined with the
            // selected weapon's state suffix (the Boo runtime op_Addition concatenates the two
            // strings) and comparing it with the hash of the current state on animator layer 1.
            // The match must be exact, so "Golpe Superior" never matches "Golpe Superior Derecho".
            // If no state matches, nothing plays, no blood spawns and contGolpe stays 0.
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Torso Andar", 0);
                // The blood position is looked up with the full weapon object name, including
                // "(Clone)".
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                // Setting contGolpe to 1 makes OnTriggerEnter reject further contacts until the
                // value is 0 again, so one swing counts as one hit.
                Jugabilidad.contGolpe = 1;
                // The coroutine comes from cabezaZombiGordo1 but runs on this component, so it
                // stops if this object is disabled or destroyed.
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Derecho Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Inferior Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Derecho Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Izquierdo Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else if (!(porcentaVidaZombi > 50f) && !(porcentaVidaZombi <= 0f))
        {
            // Clearing zombieAndar marks the hunched posture; in the death branch, an upper hit
            // then uses the positive y impulse.
            animZombie.SetBool("zombieAndar", false);
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Derecho Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                // In the hunched band the two diagonal upper attacks play head reaction clips
                // rather than torso clips.
                animZombie.Play("Recibir Golpe Derecho Cabeza Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Cabeza Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Detras Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Inferior Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else
        {
            // Death branch: the attack decides the bone and the push. Left hits push -17 on
            // spine_IK_00's x and right hits push +17. Low hits push +17 on y and twist -18 about
            // x. The upper attacks use spine_IK_01. Unlike the other bands, this branch starts no
            // EnAnimacionGolpe coroutine.
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, -17f, 0f, 0f, 0f, 0f, 0f, spine_IK_00_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 17f, 0f, 0f, 0f, 0f, 0f, spine_IK_00_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 0f, 17f, 0f, -18f, 0f, 0f, spine_IK_00_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                // This branch never sets zombieAndar itself, so the flag still holds the posture
                // from earlier hits: walking gives y = -11, hunched gives y = +11. For example, a
                // zombie killed while still walking gets 0, -11, 0 times the weapon force on the
                // upper spine.
                if (animZombie.GetBool("zombieAndar") == true)
                {
                    CaidaMuerteTorso(nombreArma, 0f, -11f, 0f, 0f, 0f, 0f, spine_IK_01_int);
                }
                else
                {
                    CaidaMuerteTorso(nombreArma, 0f, 11f, 0f, 0f, 0f, 0f, spine_IK_01_int);
                }
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                // The diagonal upper attacks add a -27 torque on z to the vertical push, with the
                // push sign differing between left and right.
                CaidaMuerteTorso(nombreArma, 0f, -12f, 0f, 0f, 0f, -27f, spine_IK_01_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 0f, 12f, 0f, 0f, 0f, -27f, spine_IK_01_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            // Copies muerto to the animator. If no attack state matched, this writes false, and
            // the zombie keeps taking hits.
            animZombie.SetBool("muerto", muerto);
        }
        // Every call awards 30 experience. aux2 gets the total from before this hit; for example,
        // 90 becomes 120 and aux2 becomes 90.
        sincronizarEquipo.expRecogida += 30;
        sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 30;
        sincronizarEquipo.expTotal += 30;
        // Shows "+30" and plays the popup animation on the Animator attached to the same text
        // object.
        sincronizarEquipo.porcentajeExperiencia.text = "+30";
        ((Animator)sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
        // The selected bag slot's sprite name identifies the equipped item. Any item that is not a
        // main weapon loses 3 from its durability entry, for example 20 becomes 17; no lower bound
        // is enforced here.
        if (!sincronizarEquipo.dimeSiEsArmaPrincipal(((UnityEngine.Object)((Selectable)sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado]).image.sprite).name))
        {
            sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3;
        }
    }

    /// <summary>
    /// Same structure as the front version, with the reactions for a hit from behind. In the
    /// hunched band, left and right are swapped (a left attack plays the right hunched clip) and
    /// all three upper attacks share one clip. In the death branch, left and right pushes are
    /// mirrored (+17 for left, -17 for right), the upper push is always +11 regardless of
    /// zombieAndar, and the diagonal torques are -27 and +27.
    /// </summary>
    public virtual void animacionesGolpeZombiTorsoDetras(float porcentaVidaZombi, string nombreArma)
    {
        porcentaVidaActual = porcentaVidaZombi;
        if (!(porcentaVidaZombi > 100f) && !(porcentaVidaZombi <= 50f))
        {
            animZombie.SetBool("zombieAndar", true);
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Derecho Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Inferior Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Derecho Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Detras Torso Andar", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else if (!(porcentaVidaZombi > 50f) && !(porcentaVidaZombi <= 0f))
        {
            animZombie.SetBool("zombieAndar", false);
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Derecho Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Izquierdo Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Detras Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Detras Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Superior Detras Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
            {
                animZombie.Play("Recibir Golpe Inferior Detras Torso Encorbado", 0);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
            }
        }
        else
        {
            // This death branch has no case for "Golpe Inferior"; with that attack, nothing in it
            // runs and muerto keeps its previous value.
            if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 17f, 0f, 0f, 0f, 0f, 0f, spine_IK_00_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, -17f, 0f, 0f, 0f, 0f, 0f, spine_IK_00_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 0f, 11f, 0f, 0f, 0f, 0f, spine_IK_01_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 0f, 12f, 0f, 0f, 0f, -27f, spine_IK_01_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior Derecho", Jugabilidad.estadoArmaSeleccionada)))
            {
                CaidaMuerteTorso(nombreArma, 0f, 12f, 0f, 0f, 0f, 27f, spine_IK_01_int);
                UnityEngine.Object.Instantiate(sangre, sincronizarEquipo.DamePuntoSangreArma(nombreArma), Quaternion.identity);
                Jugabilidad.contGolpe = 1;
                muerto = true;
            }
            animZombie.SetBool("muerto", muerto);
        }
        sincronizarEquipo.expRecogida += 30;
        sincronizarEquipo.aux2 = sincronizarEquipo.expRecogida - 30;
        sincronizarEquipo.expTotal += 30;
        sincronizarEquipo.porcentajeExperiencia.text = "+30";
        ((Animator)sincronizarEquipo.porcentajeExperiencia.gameObject.GetComponent(typeof(Animator))).Play("Mostrar Porcentaje Experiencia");
        if (!sincronizarEquipo.dimeSiEsArmaPrincipal(((UnityEngine.Object)((Selectable)sincronizarEquipo.armasMenuBolsa[sincronizarEquipo.armaSeleccionado]).image.sprite).name))
        {
            // Same durability deduction as the front path: 3 per accepted hit on a non-main item.
            sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] = sincronizarEquipo.vidaElementosEquipo[sincronizarEquipo.armaSeleccionado] - 3;
        }
    }

    /// <summary>
    /// Applies damage for a front hit, but only while the player animator's enCualquierGolpe is
    /// true. Damage is tripled and taken from the animator's stored life; for example, 300 - 10 × 3
    /// = 270. The result is written back so the animator keeps the current life. Below 50 percent,
    /// a left, right or low attack sets the matching hunch-transition bool, which this method never
    /// clears; upper attacks set none.
    /// </summary>
    public virtual void quitarVidaEnGolpeTorsoDelante(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
        {
            vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - (dano * 3f);
            porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
            animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);
            // The test is strictly below 50, whereas the animation band treats exactly 50 as
            // hunched; at exactly 50 percent the hunched clip plays with no transition bool set.
            if (!(porcentaVidaActual >= 50f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoIzquierdoEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoDerechoEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoInferiorEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
            }
        }
    }

    /// <summary>
    /// Back-hit version of the damage step: same tripled damage and write-back. Left and right set
    /// the opposite side's bool, and upper and low attacks get their own "Detras" transition bools.
    /// </summary>
    public virtual void quitarVidaEnGolpeTorsoDetras(float dano)
    {
        if (SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true)
        {
            vidaActualZombiGordo = animZombie.GetFloat("VidaActualZombie") - (dano * 3f);
            porcentaVidaActual = (float)damePoercentaVida(vidaActualZombiGordo);
            animZombie.SetFloat("VidaActualZombie", vidaActualZombiGordo);
            if (!(porcentaVidaActual >= 50f))
            {
                if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Izquierdo", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoDerechoEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Derecho", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoIzquierdoEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Superior", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoSuperiorDetrasEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
                else if (SeltanixPersoanje.animPersonaje.GetCurrentAnimatorStateInfo(1).nameHash == Animator.StringToHash(RuntimeServices.op_Addition("Locomotion2.Golpe Inferior", Jugabilidad.estadoArmaSeleccionada)))
                {
                    animZombie.SetBool("cambioTorsoInferiorDetrasEncorbado", true);
                    StartCoroutine(cabezaZombiGordo1.EnAnimacionGolpe());
                }
            }
        }
    }

    /// <summary>
    /// Maps the trimmed weapon name (no "(Clone)") to its damage through
    /// atributosArmas.DameAtributosArma with the "Dano" attribute; each case passes its own name
    /// through. An unlisted name gives 0 damage, so the hit still plays its reaction but takes no
    /// life. "Piedra" and "Arco" appear here but not in DameFuerzaArma, where they give a force of
    /// 0.
    /// </summary>
    public virtual int queArmaHaGolpeado(string nombreArma)
    {
        string text = nombreArma;
        return text switch
        {
            "Llave Tubular"                => atributosArmas.DameAtributosArma("Llave Tubular", "Dano"), 
            "Tacon"                        => atributosArmas.DameAtributosArma("Tacon", "Dano"), 
            "Porra"                        => atributosArmas.DameAtributosArma("Porra", "Dano"), 
            "Baston Ligero"                => atributosArmas.DameAtributosArma("Baston Ligero", "Dano"), 
            "Cuchillo Corto Ligero"        => atributosArmas.DameAtributosArma("Cuchillo Corto Ligero", "Dano"), 
            "Cuchillo Largo Ligero"        => atributosArmas.DameAtributosArma("Cuchillo Largo Ligero", "Dano"), 
            "Hoz Ligera"                   => atributosArmas.DameAtributosArma("Hoz Ligera", "Dano"), 
            "Hacha Corta Ligera"           => atributosArmas.DameAtributosArma("Hacha Corta Ligera", "Dano"), 
            "Alabarba Larga Ligera"        => atributosArmas.DameAtributosArma("Alabarba Larga Ligera", "Dano"), 
            "Alabarba Corta Ligera"        => atributosArmas.DameAtributosArma("Alabarba Corta Ligera", "Dano"), 
            "Martillo Ligero"              => atributosArmas.DameAtributosArma("Martillo Ligero", "Dano"), 
            "Piedra"                       => atributosArmas.DameAtributosArma("Piedra", "Dano"), 
            "Alabarba Japonesa SemiPesada" => atributosArmas.DameAtributosArma("Alabarba Japonesa SemiPesada", "Dano"), 
            "Acero Doble SemiPesado"       => atributosArmas.DameAtributosArma("Acero Doble SemiPesado", "Dano"), 
            "Hacha Barbara SemiPesada"     => atributosArmas.DameAtributosArma("Hacha Barbara SemiPesada", "Dano"), 
            "Palo con Clavos SemiPesado"   => atributosArmas.DameAtributosArma("Palo con Clavos SemiPesado", "Dano"), 
            "Maza SemiPesada"              => atributosArmas.DameAtributosArma("Maza SemiPesada", "Dano"), 
            "Hacha Larga SemiPesada"       => atributosArmas.DameAtributosArma("Hacha Larga SemiPesada", "Dano"), 
            "Guadana SemiPesada"           => atributosArmas.DameAtributosArma("Guadana SemiPesada", "Dano"), 
            "Guillotina SemiPesada"        => atributosArmas.DameAtributosArma("Guillotina SemiPesada", "Dano"), 
            "Maza Pesada"                  => atributosArmas.DameAtributosArma("Maza Pesada", "Dano"), 
            "Martillo Pesado"              => atributosArmas.DameAtributosArma("Martillo Pesado", "Dano"), 
            "Hacha Pesada"                 => atributosArmas.DameAtributosArma("Hacha Pesada", "Dano"), 
            "Espada Pesada"                => atributosArmas.DameAtributosArma("Espada Pesada", "Dano"), 
            "Lanza"                        => atributosArmas.DameAtributosArma("Lanza", "Dano"), 
            "Arco"                         => atributosArmas.DameAtributosArma("Arco", "Dano"), 
            _                              => 0, 
        };
    }

    /// <summary>
    /// Impulse multiplier for the death push, keyed by the object's full name. Unity adds "(Clone)"
    /// to the names of objects it instantiates, so these keys match spawned weapons; for example,
    /// "Lanza(Clone)" gives 2 and "Martillo Pesado(Clone)" gives 50. Any other name gives 0, which
    /// removes the push entirely.
    /// </summary>
    public virtual int DameFuerzaArma(string nombreArma)
    {
        string text = nombreArma;
        return text switch
        {
            "Llave Tubular(Clone)"                => 3, 
            "Tacon(Clone)"                        => 1, 
            "Porra(Clone)"                        => 1, 
            "Baston Ligero(Clone)"                => 10, 
            "Cuchillo Corto Ligero(Clone)"        => 10, 
            "Cuchillo Largo Ligero(Clone)"        => 12, 
            "Hoz Ligera(Clone)"                   => 10, 
            "Hacha Corta Ligera(Clone)"           => 20, 
            "Alabarba Larga Ligera(Clone)"        => 25, 
            "Alabarba Corta Ligera(Clone)"        => 50, 
            "Martillo Ligero(Clone)"              => 50, 
            "Alabarba Japonesa SemiPesada(Clone)" => 50, 
            "Acero Doble SemiPesado(Clone)"       => 50, 
            "Hacha Barbara SemiPesada(Clone)"     => 50, 
            "Palo con Clavos SemiPesado(Clone)"   => 50, 
            "Maza SemiPesada(Clone)"              => 50, 
            "Hacha Larga SemiPesada(Clone)"       => 50, 
            "Guadana SemiPesada(Clone)"           => 50, 
            "Guillotina SemiPesada(Clone)"        => 6, 
            "Maza Pesada(Clone)"                  => 50, 
            "Martillo Pesado(Clone)"              => 50, 
            "Hacha Pesada(Clone)"                 => 50, 
            "Espada Pesada(Clone)"                => 50, 
            "Lanza(Clone)"                        => 2, 
            _                                     => 0, 
        };
    }

    /// <summary>
    /// Accepts a contact only when the game allows the player's hit to land, the player animator is
    /// in any attack, the collider is tagged "Arma", no hit has been counted yet (contGolpe is 0)
    /// and the zombie is alive. Damage must run before the animation step, because the animation
    /// step recomputes the percentage from the vidaActualZombiGordo just written.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collArma)
    {
        if (Jugabilidad.encajarGolpeDelPersonaje == true && SeltanixPersoanje.animPersonaje.GetBool("enCualquierGolpe") == true && collArma.gameObject.tag == "Arma" && Jugabilidad.contGolpe == 0 && !muerto)
        {
            // The impact sound is skipped on a dead zombie. A dead zombie takes no further hit
            // (damage, animation branch, experience, wear).
            if (!muerto)
            {
                torso.audio.clip = sonidoGolpeTorso;
                torso.audio.Play();
            }
            string text = ((UnityEngine.Object)((Component)collArma).gameObject).name;
            // Drops the last seven characters, the "(Clone)" suffix; for example, "Porra(Clone)"
            // becomes "Porra". A name shorter than seven characters makes Substring throw
            // ArgumentOutOfRangeException.
            text = text.Substring(0, text.Length - 7);
            // While the zombie animator reports the player as not visible, the hit counts as
            // coming from behind and uses the back damage and animation tables.
            if (animZombie.GetBool("personajeNoVisible") == true)
            {
                // Starts the back-hit flag on its own timer; the damage and animation steps below
                // do not wait for it.
                StartCoroutine(leHaDadoAlZombiePorDetras());
                quitarVidaEnGolpeTorsoDetras((float)queArmaHaGolpeado(text));
                // The animation step gets the untrimmed object name, because DameFuerzaArma and
                // the blood-point lookup key on the "(Clone)" form.
                animacionesGolpeZombiTorsoDetras((float)damePoercentaVida(vidaActualZombiGordo), ((UnityEngine.Object)((Component)collArma).gameObject).name);
            }
            else
            {
                // Raises the front-hit flag for half a second, independently of the steps below.
                StartCoroutine(leHaDadoAlZombie());
                quitarVidaEnGolpeTorsoDelante((float)queArmaHaGolpeado(text));
                animacionesGolpeZombiTorsoDelante((float)damePoercentaVida(vidaActualZombiGordo), ((UnityEngine.Object)((Component)collArma).gameObject).name);
            }
        }
    }

    /// <summary>
    /// Each call toggles time between normal and 0.3 speed. fixedDeltaTime is reset to 0.02 only on
    /// the way back to normal speed, so the physics step is not scaled down while time is slowed.
    /// Each slowed call adds 0.3 to curretSlowMo. With slowTimeAllowed at 2, the seventh slowed
    /// call reaches 2.1, and that same call clears the counter and forces normal speed.
    /// </summary>
    public virtual void BulletTime()
    {
        if (Time.timeScale == 1f)
        {
            Time.timeScale = 0.3f;
        }
        else
        {
            Time.timeScale = 1f;
            Time.fixedDeltaTime = 0.02f * Time.timeScale;
        }
        if (Time.timeScale == 0.3f)
        {
            curretSlowMo += Time.timeScale;
        }
        if (!(curretSlowMo <= slowTimeAllowed))
        {
            curretSlowMo = 0;
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Raises "leHaDadoAlZombie" for 0.5 seconds of scaled game time. If the flag is already up,
    /// the call does nothing, so overlapping hits do not extend it and it clears 0.5 seconds after
    /// the first hit.
    /// </summary>
    public virtual IEnumerator leHaDadoAlZombie()
    {
        if (!animZombie.GetBool("leHaDadoAlZombie"))
        {
            animZombie.SetBool("leHaDadoAlZombie", true);
            yield return new WaitForSeconds(0.5f);
            animZombie.SetBool("leHaDadoAlZombie", false);
        }
    }

    /// <summary>
    /// Same pattern as leHaDadoAlZombie, holding "leHaDadoAlZombiePorDetras" for 2 seconds of
    /// scaled time.
    /// </summary>
    public virtual IEnumerator leHaDadoAlZombiePorDetras()
    {
        if (!animZombie.GetBool("leHaDadoAlZombiePorDetras"))
        {
            animZombie.SetBool("leHaDadoAlZombiePorDetras", true);
            yield return new WaitForSeconds(2f);
            animZombie.SetBool("leHaDadoAlZombiePorDetras", false);
        }
    }

    public virtual void Start()
    {
        // zombie must be assigned before Start runs; the animator found here replaces whatever
        // animZombie held before.
        animZombie = (Animator)zombie.GetComponent(typeof(Animator));
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
