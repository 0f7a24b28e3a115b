using UnityEngine;

[System.Serializable]
public class JoystickPalanca2 : MonoBehaviour 
{
	public GUITexture joystickPalcanca2;
	public GUITexture rotarCamara;
		
	[System.NonSerialized]
	public static bool tocaBotonGolpe;
	
	[System.NonSerialized]
	public static bool sueltaBotonGolpe;
	
	public void Start ()
	{
		joystickPalcanca2 = (GUITexture)GameObject.Find("Joystick Base 2").GetComponent(typeof(GUITexture));
		rotarCamara = (GUITexture)GameObject.Find("Rotar Camara").GetComponent(typeof(GUITexture));
		
		tocaBotonGolpe = false;
	} // end Start()
	
	public void Update ()
	{
		
		foreach (Touch touch in Input.touches){ // para ver si hay algun toque en pantalla, recorremos todos los toques que haya                
			// A press only counts if the touch starts on the button, and it sets arm agility to
			// 0.01.
			if (touch.phase == TouchPhase.Began && joystickPalcanca2.HitTest(touch.position)) { // si el primer toque ocurrio en el joystick2
				Jugabilidad.valorAgilidadBrazos = 0.01f;
				tocaBotonGolpe = true;
				sueltaBotonGolpe = false;
			}
			
			if (touch.phase == TouchPhase.Moved && tocaBotonGolpe == true) { // si se movio el pulso por la pantalla
				tocaBotonGolpe = true;
			}
			
			// Any lifted finger restores agility to 5, even one that never touched the button.
			if (touch.phase == TouchPhase.Ended && touch.phase != TouchPhase.Stationary) { // si el usuario levanta los dedos de la pantalla
				Jugabilidad.valorAgilidadBrazos = 5;
				
				// Lifting a finger off the button's area marks it released; lifting it over the
				// button does not.
				if (!joystickPalcanca2.HitTest(touch.position)) {
					tocaBotonGolpe = false;
					sueltaBotonGolpe = true; 
				}
			}
		} // termina el for  que recorre todos los toques en pantalla
	} // end Update()
}
