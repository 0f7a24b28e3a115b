/*
 * Tracks whether a touch is currently held on the camera-rotation GUITexture and exposes the
 * result in the public tocaBotonRotarCamara flag.
 */
using UnityEngine;

[System.Serializable]
public class botonCamaraInvisible : MonoBehaviour {
	
	public GUITexture botonRotarCamara;
	public bool tocaBotonRotarCamara;
	/// <summary>
	/// A value of -1 means no finger has been recorded yet. The field is overwritten by each touch
	/// that begins on the button, so with two such fingers the last one to begin owns the flag.
	/// </summary>
	private int dedoBotonRotarCamara = -1;
	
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
				dedoBotonRotarCamara = touch.fingerId;
			}
			
			// A drag that stays on the button leaves the flag set. A drag off the button does not
			// clear it; only the Ended check below does.
			if (touch.phase == TouchPhase.Moved && tocaBotonRotarCamara == true && this.botonRotarCamara.HitTest(touch.position))
			{
				tocaBotonRotarCamara = true;
			}
			
			// Only the ending of the touch that started on the button clears the flag.
			if (touch.phase == TouchPhase.Ended && tocaBotonRotarCamara == true && touch.fingerId == dedoBotonRotarCamara)
			{
				tocaBotonRotarCamara = false;
			}
		}
	}
}
