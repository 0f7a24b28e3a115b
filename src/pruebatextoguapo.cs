/*
 * Reveals a message in a GUIText one character per step: Start runs a coroutine that clears the
 * text, then appends each character and waits the given delay.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pruebatextoguapo : MonoBehaviour
{
	public GUIText guitext1;


	public virtual void Start()
	{
		StartCoroutine(TextoProgresivo(guitext1, "Debes de dar tres golpes en la \ncabeza, tres golpes en la mano y \ntres en el torso", 0.05f));
	}


	// Update is called once per frame
	public virtual void Update()
	{
	}

	public virtual IEnumerator TextoProgresivo(GUIText Objecto, string texto, float tiempo)
	{
		//Dividimos el texto por letra
		var message = texto;
		Objecto.text = string.Empty;

		//Creamos un incrementador
		for (int incrementador = 0; incrementador < message.ToCharArray().Length; incrementador++)
		{
			Objecto.text = (Objecto.text + message.ToCharArray()[incrementador]);
			// At 0.05 seconds each, a 20-character message takes about one second.
			yield return new WaitForSeconds(tiempo);
		}
	}
}
