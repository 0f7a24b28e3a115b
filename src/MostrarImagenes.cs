/*
 * Shows the headphone and trial-version screens in the saved language. Start plays the headphone
 * animation and picks both sprites using the PlayerPrefs key "indiceIdioma".
 */
using UnityEngine;
using UnityEngine.UI;

public class MostrarImagenes : MonoBehaviour {
	
	public Image pantallaCascos;
	public Image pantallaVersionPrueba;
	
	public Sprite texturaCascosEsp;
	public Sprite texturaCascosIng;
	public Sprite texturaCascosFra;
	
	public Sprite texturaVersionPruebaEsp;
	public Sprite texturaVersionPruebaIng;
	public Sprite texturaVersionPruebaFra;
	
	public int valorIndiceIdioma = 0;
	
	public virtual void CargarTexturaVersionPruebaSegunIdioma(int indiceIdioma)
	{
		// Index 0, 1 or 2 picks the Esp, Ing or Fra sprite; any other index leaves the sprite
		// unchanged.
		switch(indiceIdioma)
		{	
			case 0:
					pantallaVersionPrueba.sprite = texturaVersionPruebaEsp;
				break;
			
			case 1:
					pantallaVersionPrueba.sprite = texturaVersionPruebaIng;
				break;

			case 2:
					pantallaVersionPrueba.sprite = texturaVersionPruebaFra;
				break;
			
		}
	}
	
	public virtual void CargarTexturaCascosSegunIdioma(int indiceIdioma)
	{
		switch(indiceIdioma)
		{	
			case 0:
					pantallaCascos.sprite = texturaCascosEsp;
				break;
			
			case 1:
					pantallaCascos.sprite = texturaCascosIng;
				break;

			case 2:
					pantallaCascos.sprite = texturaCascosFra;
				break;
			
		}
	}
	
	public virtual void CargarVersionPrevia()
	{
		pantallaVersionPrueba.gameObject.GetComponent<Animator>().Play("Version de Prueba");
	}
	
	public virtual void CargarEscenaMenu()
	{
		// Loading by name requires a scene called Menu in the build settings.
		Application.LoadLevel("Menu");
	}
	
	public virtual void Start()
	{
		pantallaCascos.gameObject.GetComponent<Animator>().Play("Animacion Pantalla Cascos");
		// GetInt returns 0 when the key is missing, so a first run uses the index 0 sprites.
		valorIndiceIdioma = PlayerPrefs.GetInt("indiceIdioma");
		
		CargarTexturaCascosSegunIdioma(valorIndiceIdioma);
		CargarTexturaVersionPruebaSegunIdioma(valorIndiceIdioma);
	}
	
	public virtual void Update()
	{
	
	}
	
}
