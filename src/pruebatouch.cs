using UnityEngine;

[System.Serializable]
public class pruebatouch : MonoBehaviour
{
	public GUIText prueba;
	public GUIText prueba2;
	public GUITexture rotarCamara;

	public Light luz;
	// Use this for initialization
	public virtual void Start()
	{
		luz.enabled = false;
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Every active finger is handled each frame; prueba2 ends up showing the last finger in
		// the list.
		foreach (Touch touch in Input.touches)//Cuando toces en la patalla
		{
			prueba2.text = ("Ha tocado con el de" + touch.fingerId);
			// The light stays on only while a finger drags over rotarCamara; lifting the finger
			// over it switches the light off.
			if (touch.phase == TouchPhase.Moved && rotarCamara.HitTest(touch.position))//Comprubo si he pulsado la textura
			{
				prueba.text = "me muevo";
				luz.enabled = true;
			}
			if (touch.phase == TouchPhase.Ended && rotarCamara.HitTest(touch.position))//Compruebo si he quitado el dedo de la textura
			{
				prueba.text = "quito el dedo de la textura";
				luz.enabled = false;
			}
		}
	}
}
