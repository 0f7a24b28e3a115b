using UnityEngine;

[System.Serializable]
public class mostrarAngulo : MonoBehaviour {
	public Light luz;
	public GameObject cilindro;
	
	virtual public void Start () {
	
	}
	
	/// <summary>
	/// Needs a GUIText on the same GameObject, because guiText is read every frame.
	/// </summary>
	virtual public void Update () {
		//Mostramos el angulo del cilindro con dos decimales
		float angulo=cilindro.transform.eulerAngles.x;
		// eulerAngles.x is the world rotation in degrees, from 0 to 360. The "f2" format shows two
		// decimals, so 12.3456 becomes "12.35".
		guiText.text=""+angulo.ToString("f2");
	}
}
