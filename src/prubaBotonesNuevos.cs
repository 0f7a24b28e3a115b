/*
 * Shows one weapon sprite from texurasArmas and changes it with horizontal drags. The three public
 * Ha/Se methods only raise flags, and Update consumes each flag once. While moving, Update feeds
 * the mouse movement since the previous frame into gestoCambiarArma, and a release re-arms
 * swiping. Each armed swipe steps cont by one, wrapping at both ends.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class prubaBotonesNuevos : MonoBehaviour {
 
 public Button boton;
 public bool haTocadoEnBotonMostrarArma;
 public bool haSoltadoBotonMostrarArma;
 public bool seEstaMoviendoEnBotonMostrarArma;
 public Sprite[] texurasArmas;
 public Image armaSeleccionada;
 
 public bool canSwipe;
public Vector2 inicPos;
public int slidetime;
public int cont;
public Vector2 lastpos;

public void Start () {

}

public void Update () {

	if (haTocadoEnBotonMostrarArma == true) {
		inicPos = Input.mousePosition - (Vector3)lastpos;
		haTocadoEnBotonMostrarArma = false;
	} 
	
	if (seEstaMoviendoEnBotonMostrarArma == true) {
		// lastpos still holds the previous frame's mouse position here, because it is updated only
		// at the end of Update. So the argument is a one-frame delta.
		gestoCambiarArma(Input.mousePosition - (Vector3)lastpos);
		seEstaMoviendoEnBotonMostrarArma = false;
	}
	
	if (haSoltadoBotonMostrarArma == true) {
		canSwipe = true;
		haSoltadoBotonMostrarArma = false;
	}
	
	
	// This runs every frame, so texurasArmas must be non-empty and cont within its bounds.
	armaSeleccionada.sprite = texurasArmas[cont];
	lastpos = Input.mousePosition;
}

public void romperlotoooo () {
	print("tatataattata");
}

public void romperlotoooo2 () {
	print("tetetetetetet");
}
public void romperlotoooo3 () {
	print("itititititititit");
}
public void romperlotoooo4 () {
	print("tototototototot");
}
public void romperlotoooo5 () {
	print("jajajajajajajaja");
}
public void romperlotoooo6 () {
	print("jejejejejejjeje");
}
public void romperlotoooo7 () {
	print("jijijijijiijijiji");
}
public void romperlotoooo8 () {
	print("jojoojojojojojoj");
}



 public void HaTocadoEnBotonMostrarArma () {
 	 haTocadoEnBotonMostrarArma = true;
 }
 
 public void HaSoltadoBotonMostrarArma () {
      haSoltadoBotonMostrarArma = true;
 }
 
 public void SeEstaMoviendoEnBotonMostrarArma () {
       seEstaMoviendoEnBotonMostrarArma = true;
 }
 
 public void gestoCambiarArma(Vector2 SlidePos) {
    if (canSwipe) {
      // Horizontal movement of 3 pixels or less is ignored. For example, a delta of (5, 0) passes
      // and (2, 40) does not.
      if (SlidePos.x > 3 || SlidePos.x < -3) {
          // Allows one step per drag: swiping stays off until the release handler sets canSwipe
          // again.
          canSwipe = false;
          slidetime = 0;
          if (SlidePos.x < 0) {
            // A left drag from the first sprite wraps to the last one; with four sprites, cont
            // goes from 0 to 3.
            if (cont == 0) {
             cont = texurasArmas.Length-1;
             } else {
             cont--;
             print("disminuir cont");	
            }
          } else if (SlidePos.x > 0){
            // A right drag from the last sprite wraps back to index 0.
            if (cont == texurasArmas.Length-1) {
              cont = 0;
              	} else {
            print("aumentar cont");          
			cont++;
               }
            }
        }
    }
}
}
