using UnityEngine;

[System.Serializable]
public class collAreaZombie : MonoBehaviour {
	// Use this for initialization
	public static bool estaDentroCollAreaZombie;
	/// <summary>
	/// The flag is static, so every zone shares it and any instance's Start resets it to false.
	/// </summary>
	void Start () {
		estaDentroCollAreaZombie=false;
	}
	
	void OnTriggerStay(Collider collPersonaje){
		if(collPersonaje.gameObject.tag=="Player"){
			estaDentroCollAreaZombie=true;
		}
	}
	void OnTriggerExit(Collider collPersonaje){
		if(collPersonaje.gameObject.tag=="Player"){
			estaDentroCollAreaZombie=false;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
