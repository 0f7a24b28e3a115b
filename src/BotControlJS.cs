/*
 * Empty component that adds no behaviour to the object carrying it.
 */
using UnityEngine;

[System.Serializable]
public class BotControlJS : MonoBehaviour {
	
}
