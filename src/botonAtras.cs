using UnityEngine;

[System.Serializable]
public class botonAtras : MonoBehaviour {

    /// <summary>
    /// Static, so it is shared by every instance and read from other scripts; nothing in this class
    /// resets it.
    /// </summary>
    public static bool haTocadoEnBotonAtras;
    
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	/// <summary>
	/// Sets the shared flag for other scripts to read.
	/// </summary>
	public virtual void HaTocadoEnBotonAtras(){
		
		haTocadoEnBotonAtras=true;
		
	}
}
