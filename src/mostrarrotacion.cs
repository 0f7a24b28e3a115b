using UnityEngine;

[System.Serializable]
public class mostrarrotacion : MonoBehaviour {
	public GameObject cilindro;
	
	virtual public void Start () {
	
	}
	
	/// <summary>
	/// Needs a GUIText on the same GameObject.
	/// </summary>
	virtual public void Update () {
		//Mostramos la rotacion local del cilindro con dos decimales
		float angulo=cilindro.transform.localEulerAngles.x;
		// localEulerAngles is relative to the parent, so the value differs from the world angle
		// when the parent is rotated.
		guiText.text=""+angulo.ToString("f2");
	}
}
