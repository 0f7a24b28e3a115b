/*
 * Holds serializable sliding settings: an enable flag, slide speed and two control factors.
 */
using UnityEngine;

[System.Serializable] public class CharacterMotorSliding {
	
#region VARIABLES  
  public bool enabled = true;
  public float slidingSpeed = 15;
  public float sidewaysControl = 1.0f;
  public float speedControl = 0.4f;
#endregion
}
