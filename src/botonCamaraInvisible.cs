using UnityEngine;

/// <summary>
/// Tracks whether a touch that began on the invisible button is still held, for camera rotation.
/// </summary>
[System.Serializable]
public class botonCamaraInvisible : MonoBehaviour {
	
	public GUITexture botonRotarCamara;
	public bool tocaBotonRotarCamara;
	
	public void Start () 
	{
		tocaBotonRotarCamara = false;
	}
	
	public void Update () 
	{
		foreach (Touch touch in Input.touches) 
		{
			if (touch.phase == TouchPhase.Began && this.botonRotarCamara.HitTest(touch.position))
			{
				tocaBotonRotarCamara = true;
			}
			
			// Only keeps the flag set; a move off the button does not clear it.
			if (touch.phase == TouchPhase.Moved && tocaBotonRotarCamara == true && this.botonRotarCamara.HitTest(touch.position))
			{
				tocaBotonRotarCamara = true;
			}
			
			// Any ending touch clears the flag, even one that did not start on the button.
			if (touch.phase == TouchPhase.Ended && tocaBotonRotarCamara == true)
			{
				tocaBotonRotarCamara = false;
			}
		}
	}
}
