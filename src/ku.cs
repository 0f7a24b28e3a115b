/*
 * Drives a vertical scrolling slot list and spins the porra object. Dragging moves puntoScroll.
 * Each frame, Update clamps its height, moves objetoMovil between two markers in proportion to it,
 * and fades each slot's material by its height.
 */
using System;
using UnityEngine;

[Serializable]
public class ku : MonoBehaviour
{
	public  GameObject objetoMovil;
	public  GameObject puntoScroll;
	public  GameObject[] Slots;
	public  GameObject porra;
	private  float valorScroll ;
	public  float valorObjetoMovil ;
	public  Transform startMarker;
	public  Transform endMarker;
	public  GameObject slot;
	public  GameObject slotArma;
	public  float prueba;
	public  float velocidad;
	private  Vector3 ultimaPosicionRaton;
	public ku()
	{
		// 1.333333 is about 1 / 0.75, so a 0.75 rise in scroll height maps to a Lerp fraction of 0
		// to 1.
		valorScroll = 1.333333f;
		valorObjetoMovil = 0.74666667f;
	}

	public virtual  void  Start()
	{
	}

	public virtual  void  Update()
	{
		Debug.Log(slot.transform.position.y);
		// Turns by velocidad degrees per second about the world up axis, whatever the frame rate.
		porra.transform.Rotate(Vector3.up, Time.deltaTime * velocidad, Space.World);
		float desplazamiento;
		int i;
		float distanciaArriba;
		float distanciaAbajo;
		// Keeps the scroll point's local height within 0.75 to 1.5, the range the Lerp below
		// expects.
		float alturaLimitada = Mathf.Clamp(puntoScroll.transform.localPosition.y, 0.75f, 1.5f);
		Vector3 posicionScroll = puntoScroll.transform.localPosition;
		float alfa;
		Color color;
		posicionScroll.y = alturaLimitada;
		puntoScroll.transform.localPosition = posicionScroll;
		desplazamiento = puntoScroll.transform.position.y - 0.75f;
		// Example: a world height of 1.125 gives 0.375 * 1.333333 = 0.5, which is halfway between
		// the markers. Vector3.Lerp clamps the fraction to 0 to 1.
		objetoMovil.transform.localPosition = Vector3.Lerp(startMarker.position, endMarker.position, desplazamiento * valorScroll);
		for (i = 0; i < Slots.Length; i++)
		{
			distanciaArriba = Slots[i].transform.position.y - 1.5f;
			distanciaAbajo = 0.5f - Slots[i].transform.position.y;
			// Slots above 1 fade toward 1.5 and the others fade toward 0.5. For example, y = 1.25
			// gives alpha 0.5, and y = 1 gives alpha 1. Outside 0.5 to 1.5 the alpha goes
			// negative.
			if (Slots[i].transform.position.y > 1)
			{
				alfa = (- distanciaArriba) * 2;
				color = Slots[i].renderer.material.color;
				color.a = alfa;
				Slots[i].renderer.material.color = color;
			}
			else
			{
				alfa = (- distanciaAbajo) * 2;
				color = Slots[i].renderer.material.color;
				color.a = alfa;
				Slots[i].renderer.material.color = color;
			}
		}
	}

	public virtual  void  OnMouseDown()
	{
		// Seeds the last mouse position so the first drag frame measures from the click instead of
		// jumping.
		ultimaPosicionRaton = Input.mousePosition;
	}

	public virtual  void  OnMouseDrag()
	{
		Vector2 desplazamientoToque;
		if (Input.touchCount > 0)
		{
			desplazamientoToque = Input.GetTouch(0).deltaPosition;
		}
		else
		{
			desplazamientoToque = Input.mousePosition - ultimaPosicionRaton;
			ultimaPosicionRaton = Input.mousePosition;
		}
		// Dragging up by 100 pixels moves the point -0.3 along its local z axis, and Update
		// reclamps its height on the next frame.
		puntoScroll.transform.Translate(0, 0, - desplazamientoToque.y * 0.003f);
	}
}
