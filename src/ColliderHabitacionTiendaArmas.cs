/*
 * Declares an empty serializable MonoBehaviour component; its Main method does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ColliderHabitacionTiendaArmas : MonoBehaviour 
{
		public void Main() {}
}
