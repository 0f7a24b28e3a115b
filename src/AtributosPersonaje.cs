/*
 * Holds fixed starting life, strength and agility for the three playable characters (mechanic,
 * police, model) as static values that any script reads without an instance.
 */
using UnityEngine;

public class AtributosPersonaje : MonoBehaviour {
	
	//Personaje Mecanico//
	[System.NonSerialized]
	public static int vidaMecanico=10; 
	/// <summary>
	/// Because these are static, a change made at runtime is seen by every reader and survives
	/// scene loads until the application quits.
	/// </summary>
	[System.NonSerialized]
	public static int fuerzaMecanico=20;
	[System.NonSerialized]
	public static int agilidadMecanico=5;
	
	//Personaje Policia//
	[System.NonSerialized]
	public static int vidaPolicia=10;
	[System.NonSerialized]
	public static int fuerzaPolicia=12;
	[System.NonSerialized]
	public static int agilidadPolicia=10;
	
	//Personaje Modelo//
	[System.NonSerialized]
	public static int vidaModelo=10;
	[System.NonSerialized]
	public static int fuerzaModelo=6;
	[System.NonSerialized]
	public static int agilidadModelo=20;
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}
}
