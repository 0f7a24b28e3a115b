/*
 * Start publishes this zombie's Animator and GameObject through static fields so other code can
 * reach them without a reference; with several instances, the last one to start overwrites them.
 */
using System;
using UnityEngine;
[Serializable]
public class generalZombieGordo1 : MonoBehaviour
{
    [NonSerialized]
    public static Animator animZombiGordo;
    [NonSerialized]
    public static GameObject zombieGordo;
    public string nombre;
    
    public generalZombieGordo1()
    {
    }
    
    public virtual void Start()
    {
        animZombiGordo = (Animator)GetComponent(typeof(Animator));
        zombieGordo = gameObject;
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void Main()
    {
    }
}
