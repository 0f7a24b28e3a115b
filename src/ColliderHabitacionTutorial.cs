/*
 * Trigger for the tutorial room that keeps shared static location flags in step: a Player-tagged
 * collider entering marks the player in the tutorial room and in a room for the camera and clears
 * the tunnels flag; leaving reverses all four, and Start resets only its own flag.
 */
using UnityEngine;

[System.Serializable]
public class ColliderHabitacionTutorial : MonoBehaviour
{
		[System.NonSerialized]
		public static bool enHabitacionTutorial;
        public void Start()
        {
			enHabitacionTutorial = false;
        }
        public void OnTriggerEnter(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
           		enHabitacionTutorial = true;
				tuneles.estaEnHabitacionTutorial = true;
				tuneles.estaEnTueneles = false;
				CamaraPersonaje.enAlgunaHabitacion = true;
		    }
        }
        public void OnTriggerExit(Collider collplayer)
        {
			if (collplayer.gameObject.tag == "Player")
            {
           		enHabitacionTutorial = false;
				tuneles.estaEnHabitacionTutorial = false;
				tuneles.estaEnTueneles = true;
				CamaraPersonaje.enAlgunaHabitacion = false;
			}
        }
}
