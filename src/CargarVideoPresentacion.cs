/*
 * On start, and only in the "Proximamente" level, plays a full-screen trailer picked by the
 * language index and then loads the "Menu" level. Indices 0, 1 and 2 each map to one movie file;
 * any other index plays nothing and stays in the level.
 */
using UnityEngine;

[System.Serializable] public class CargarVideoPresentacion : MonoBehaviour {

#region START

void Start () { 
	if(Application.loadedLevelName == "Proximamente")
		CargarTrailerDemoSegunIdioma(SeleccionDeIdiomas.indiceIdioma);
	
}

public virtual void CargarTrailerDemoSegunIdioma(int indiceIdioma){
	
	switch (indiceIdioma){
	case 0:
		// Playback pauses the game until the movie ends, so the menu loads only after the trailer.
		Handheld.PlayFullScreenMovie("Trailer Final Demo Esp.mp4",Color.black, FullScreenMovieControlMode.Hidden);
		Application.LoadLevel("Menu");
		break;
	case 1:	
		Handheld.PlayFullScreenMovie("Trailer Final Demo Ing.mp4",Color.black, FullScreenMovieControlMode.Hidden);	
		Application.LoadLevel("Menu");		
		break;
		
	case 2:		
		Handheld.PlayFullScreenMovie("Trailer Final Demo Fra.mp4",Color.black, FullScreenMovieControlMode.Hidden);		
		Application.LoadLevel("Menu");
		break;
	}			
}

#endregion

#region UPDATE
	
void Update () {

}

#endregion

#region MAIN
void Main () {

}
#endregion

}
