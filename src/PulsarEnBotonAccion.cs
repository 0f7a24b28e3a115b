using UnityEngine;

public class PulsarEnBotonAccion : MonoBehaviour {
	private Animator animBotonAccion;
	public Color color1;
	public Color color2;
	public static bool haPulsadoEnBotonAccion;
	/// <summary>
	/// Only the combat scenes (tutorial arena and coliseums) and Tuneles forward the press to
	/// Jugabilidad; in other scenes the press just sets the static flag.
	/// </summary>
	public virtual void  HaPulsadoEnBotonAccion (){
		haPulsadoEnBotonAccion=true;
		if((Application.loadedLevelName.StartsWith("Escenario de Combate"))||(Application.loadedLevelName == "Tuneles")){
			Jugabilidad.ponerJoystickGolpesATrue=true;
		}
	}
	public virtual void  Start (){
		animBotonAccion= (Animator) gameObject.GetComponent(typeof(Animator));
	}
	/// <summary>
	/// While the character is inside some collider the highlight animation is restarted every
	/// frame; leaving sets "Salir Animacion" so the animator can exit it.
	/// </summary>
	public virtual void  Update (){
		
		if(Jugabilidad.enAlgunCollider==true){
			animBotonAccion.SetBool("Salir Animacion",false);
			animBotonAccion.Play("Animar Resaltar Boton");
		}else if(Jugabilidad.enAlgunCollider==false){
			animBotonAccion.SetBool("Salir Animacion",true);
		}
	}//FIn Update
}
