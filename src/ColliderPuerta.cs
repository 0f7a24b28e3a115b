/*
 * Opens and closes a coliseum door when the player uses an on-screen button near it. The trigger
 * callbacks track whether a "Player"-tagged collider is inside and mirror that in the shared
 * Jugabilidad.enAlgunCollider flag. While inside, a touch released over botonAccion plays the
 * opening animation and sound. After the player leaves, the door closes once no animation is
 * playing.
 */
using System;
using UnityEngine;

[Serializable]
public class ColliderPuerta : MonoBehaviour
{
	public  GUITexture botonAccion;
	public  bool dentroPuerta;
	public  bool haEntrado;
	public  GameObject sonidoPuerta;
	public  AudioClip sonidoPuertaAbriendose;
	public  AudioClip sonidoPuertaCerrandose;
	GameObject camara;
	public  GameObject coliseo;
	public  void  OnTriggerEnter( Collider  collplayer  )
	{
		if (collplayer.gameObject.tag == ("Player"))
		{
			dentroPuerta = true;
			Jugabilidad.enAlgunCollider = true;
		}
	}

	public  void  OnTriggerExit( Collider  collplayer  )
	{
		if (collplayer.gameObject.tag == ("Player"))
		{
			dentroPuerta = false;
			Jugabilidad.enAlgunCollider = false;
		}
	}

	public  void  Update()
	{
		if (dentroPuerta)
		{
			int i = 0;
			Touch[] toques = Input.touches;
			int cantidadToques = toques.Length;
			while (i < cantidadToques)
			{
				Touch uaa = toques[i];
				// Only touches in the Ended phase count, so holding a finger on the button does
				// not replay the opening every frame.
				if (uaa.phase == TouchPhase.Ended && botonAccion.HitTest(uaa.position))
				{
					coliseo.animation.Play((("Abrir Puerta 1 Coliseo")));
					sonidoPuerta.audio.clip = sonidoPuertaAbriendose;
					sonidoPuerta.audio.Play();
					haEntrado = true;
				}
				i += 1;
			}
		}
		else
		{
			if (haEntrado)
			{
				// This is checked every frame after exit, so the opening animation finishes before
				// the close starts.
				if (!coliseo.animation.isPlaying)
				{
					coliseo.animation.Play((("Cerrar Puerta 1 Coliseo")));
					sonidoPuerta.audio.clip = sonidoPuertaCerrandose;
					sonidoPuerta.audio.Play();
					haEntrado = false;
				}
			}
		}
	}
}
