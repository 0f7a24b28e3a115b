using UnityEngine;

[System.Serializable]
public class objectoInfo : MonoBehaviour {
	//Variables a rellenar en el inspector
	public Texture2D iconoTextura;//icono Se traslada a positionController que guarda los objectos en el equipo
	//GAMEOBJECT INVENTARIO
	public GameObject inventario;
	//BOOLEANO RECORRER ALFA 
	bool decrementar;
	public string nombreObjecto=("Coloca aqui el nombre del objecto");
	virtual public void Start(){
		decrementar=false;
	}
	
	/// <summary>
	/// While the cursor is over the item its alpha pulses between about 0.3 and full. Holding the
	/// left button sets alpha back to 1 and passes the item to positionController.
	/// </summary>
	virtual public void OnMouseOver(){
		
	
			CambiarAlpha(0.3f,11f);
		
		// GetMouseButton is true on every frame the button is held, so the item can be passed to
		// the inventory on more than one frame.
		if(Input.GetMouseButton(0))
		{
			Color color=renderer.material.color;
			color.a=1;
			renderer.material.color=color;//CAMBIAR LA TRANSPARENCIA DEL OBJETO AL SELECCIONARLO
			//Llamar a la funcion de guardar el Objeto y guardar tipo de objeto
			inventario.GetComponent<positionController>().SalvarObjectoInventario(transform.gameObject);
		}
		
	}
	/// <summary>
	/// Sets opacity back to 1 so the item does not stay faded when the cursor leaves partway
	/// through a pulse.
	/// </summary>
	virtual public void OnMouseExit(){
		Color color=renderer.material.color;
		color.a=1;
		renderer.material.color=color;//RECUPERAMOS LA TRANSPARENCIA NORMAL DEL COLLIDER
	}
	
	/// <summary>
	/// decrementar picks the direction. Alpha rises at 1 per second until it goes past maxV and
	/// then falls until it drops below minV. Alpha is clamped to 1, so a maxV of 11 is never
	/// reached and the value only climbs.
	/// </summary>
	virtual public void CambiarAlpha(float minV,float maxV){
		
	
		if(renderer.material.color.a>minV && decrementar) 
			{
				float alph=renderer.material.color.a-1*Time.deltaTime;
				Color color=renderer.material.color;
				color.a=alph;
				renderer.material.color=color;
			}
			
		else
			{
				float alph=renderer.material.color.a+Time.deltaTime;
				Color color=renderer.material.color;
				color.a=alph;
				renderer.material.color=color;
			}
		
		
		// Direction flips only after crossing a bound, so alpha can overshoot each bound by one
		// frame's step.
		if(renderer.material.color.a>maxV) decrementar=true;
		else if(renderer.material.color.a<minV)decrementar=false;
		
	}
		
	virtual public void Update(){
		
		
	}
	 
    

}
