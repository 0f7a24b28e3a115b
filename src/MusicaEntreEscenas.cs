/*
 * Keeps the music object across scene loads by calling DontDestroyOnLoad every frame. While the
 * "Menu" scene is loaded it plays the "Bajar Volumen" animation. CargarseMelodia destroys the
 * object.
 */
using UnityEngine;

public class MusicaEntreEscenas : MonoBehaviour {
	
	public virtual void CargarseMelodia()
	{
		Destroy(gameObject);
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
		DontDestroyOnLoad(gameObject);
		
		if(Application.loadedLevelName=="Menu")
		{
			animation.Play("Bajar Volumen");
		}
	}
}
