using UnityEngine;

[System.Serializable]
public class pulsaBotonEnDisparo : MonoBehaviour
{

	public GUITexture botonEnDisparo;
	public Texture botonEnDisparoPulsado;
	public Texture botonEnDisparoSinPulsar;
	public static bool tocaBotonEnDisparo;
	public int cont;
	private int dedoEnDisparo = -1;
	public virtual void Start()
	{
		tocaBotonEnDisparo = false;
	}

	/// <summary>
	/// A tap that starts and ends on the button toggles the aiming pose: odd taps enter it, even
	/// taps leave it. A release off the button does not toggle.
	/// </summary>
	public virtual void Update()
	{
		foreach (Touch touch in Input.touches)//Cuando tocas en la pantalla
		{
			if (touch.phase == TouchPhase.Began && botonEnDisparo.HitTest(touch.position))//Si pasa mientras pulsa al principio y se toca el boton
			{
				botonEnDisparo.guiTexture.texture = botonEnDisparoPulsado;//cambiar imagen que no se pulsa
				tocaBotonEnDisparo = true;
				dedoEnDisparo = touch.fingerId;
			}
			else if (touch.phase == TouchPhase.Moved && tocaBotonEnDisparo == true)
			{
				botonEnDisparo.guiTexture.texture = botonEnDisparoPulsado;
			}
			else if (touch.phase == TouchPhase.Ended && tocaBotonEnDisparo == true && botonEnDisparo.HitTest(touch.position))//comprueba si ha quitado el dedo del boton
			{
				// cont alternates between 0 and 1 to track whether the pose is on. A weapon change
				// takes the pose down without a tap, so cont is first read back from the animator.
				cont = SeltanixPersoanje.animPersonaje.GetBool("enDisparo") ? 1 : 0;
				if (cont == 0)
				{
					cont++;
					// With neither spear nor bow equipped the tap changes no pose.
					if (Jugabilidad.lanza == true || Jugabilidad.arco == true)
					{
						SeltanixPersoanje.animPersonaje.SetBool("enDisparo", true);
						if (Jugabilidad.arco)
						{
							Jugabilidad.cuerdaTensada.active = true;
							Jugabilidad.cuerdaFloja.active = false;
						}
					}

				}
				else if (cont == 1)
				{
					cont = 0;
					if (Jugabilidad.lanza == true || Jugabilidad.arco == true)
					{
						SeltanixPersoanje.animPersonaje.SetBool("enDisparo", false);
						if (Jugabilidad.arco)
						{
							Jugabilidad.cuerdaTensada.active = false;
							Jugabilidad.cuerdaFloja.active = true;
						}
					}
					// The pressed image stays after the first tap so the button reads as held
					// until the second tap.
					botonEnDisparo.guiTexture.texture = botonEnDisparoSinPulsar;
				}
				// Shared static flag: any touch releasing here clears it for the next press.
				tocaBotonEnDisparo = false;
			}
			else if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && tocaBotonEnDisparo == true && touch.fingerId == dedoEnDisparo)
			{
				// Released off the button: no toggle, restore the image for the current pose.
				if (cont == 0)
				{
					botonEnDisparo.guiTexture.texture = botonEnDisparoSinPulsar;
				}
				tocaBotonEnDisparo = false;
			}
		}
	}
}
