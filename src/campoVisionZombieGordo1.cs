/*
 * Decides each frame whether the player stands behind the zombie and writes the result to the
 * zombie's Animator as the bool personajeNoVisible. Start stores that Animator in a static field,
 * so all instances share whichever one started last. Two public methods set and clear a static hit
 * flag.
 */
using System;
using UnityEngine;
[Serializable]
public class campoVisionZombieGordo1 : MonoBehaviour
{
    public bool personajeNoVisible;
    public GameObject zombie;
    [NonSerialized]
    public static Animator animZombie;
    public GameObject personaje;
    [NonSerialized]
    public static bool encajarGolpeDelZombie;
    
    public campoVisionZombieGordo1()
    {
    }
    
    public virtual void ActivarEncajarGolpeZombie()
    {
        encajarGolpeDelZombie = true;
    }
    
    public virtual void DesactivarEncajarGolpeZombie()
    {
        encajarGolpeDelZombie = false;
    }
    
    public virtual void Start()
    {
        animZombie = (Animator)zombie.GetComponent(typeof(Animator));
        personaje = GameObject.FindWithTag("Player");
    }
    
    public virtual void Update()
    {
        Vector3 position = zombie.transform.InverseTransformPoint(personaje.transform.position);
        // A local z above -0.7 counts as visible and below it as behind, so z = -1 gives true; at
        // exactly -0.7 neither branch runs and the previous value stays.
        if (!(position.z <= -0.7f))
            personajeNoVisible = false;
        else if (!(position.z >= -0.7f))
            personajeNoVisible = true;
        animZombie.SetBool("personajeNoVisible", personajeNoVisible);
    }
    
    public virtual void Main()
    {
    }
}
