using UnityEngine;

/// <summary>
/// These handlers only reset timers; whatever shows the messages reads those timers itself.
/// </summary>
[System.Serializable]
public class MenusEquipos : MonoBehaviour {
     

    //Pulsado botón Opciones/Menú para menu equipo objetos
    public bool haPulsadoMenuEquipoObjetos = false;

    //Pulsado botón Opciones/Menú para menu equipo armas
    public bool haPulsadoMenuEquipoArmas = false;

    /// <summary>
    /// Resetting the timer to zero restarts the on-screen message countdown.
    /// </summary>
    public void EstaPulsandoEnMenuEquipoObjetos () {        
              
       //Hace visible el texto "Pulsando botón"
      pulsaEnBotonPocion.timer = 0;
   
    }

    /// <summary>
    /// Setting timer2 to zero shows the sync message again from its start.
    /// </summary>
    public void EstaPulsandoEnMenuEquipoArmas () {

       //Hace visible el texto "Sincronizando..."
      sincronizarEquipo.timer2 = 0; 
    }

  void Start () {
  
  }
	
	void Update () {
	
    }
}
