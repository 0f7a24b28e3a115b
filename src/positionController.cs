using UnityEngine;

/// <summary>
/// Hands out the four inventory slot positions and keeps up to 64 collected GameObjects, which
/// become children of this object.
/// </summary>
[System.Serializable]
public class positionController : MonoBehaviour {
    public Vector2[] posBolsa;
   
    /// <summary>
    /// huecoDisponible[k] is true while slot k is free. It holds one entry per posBolsa position
    /// and is filled in Start.
    /// </summary>
    private UnityScript.Lang.Array huecoDisponible = new UnityScript.Lang.Array();
    private int indexBolsa;
    
    private bool cambiarTodasBolsas;
    
    //Array de gameObject para poder saber qué objectos estan dentro del equipo
    private GameObject[] objectosBolsa = new GameObject[64];
    
    
   virtual public void Start () {

       //La primera posición es 0 luego 1, 2, 3, ...
        posBolsa = new Vector2[4];
      
        // Slot order in screen units: 0 and 1 share x 195, and 2 and 3 share x 445.
        posBolsa[0] = new Vector2 (195, 295);
        posBolsa[1] = new Vector2 (195, 535);
        posBolsa[2] = new Vector2 (445, 295);
        posBolsa[3] = new Vector2 (445, 535);
       
      //Aqui indicamos que todos están libres y que todas estas listos para salvar el objeto
      for (var i = 0; i < posBolsa.Length; i++)
            huecoDisponible.Push(true);
    
      indexBolsa = 0;
      
}

    /// <summary>
    /// Returns the first free slot and marks it taken. Its x and y come from posBolsa, and z holds
    /// the slot index so the caller can free the slot later. With no free slot it logs and returns
    /// Vector3.zero, which looks the same as slot 0 at index 0.
    /// </summary>
    virtual public Vector3 DarPosicionDisponible()
    {
        //Esta es la posición por detrás para que lo veamos hasta que se coge
        Vector3 posicion=Vector3.zero;
       
       bool hayParaGuardar = false;
       // The search starts again from 0 on each call, so freed slots with low indices are reused
       // first.
       indexBolsa=0;
       //Comprueba que la posición de la bolsa esté libre y le suma uno a la posición (con el fin de recorrer las posiciones de la bolsa).
        for( ;indexBolsa< huecoDisponible.length;indexBolsa++)
        {
            	//Comprobamos si esta libre y termina cuando está libre
            if((bool)huecoDisponible[indexBolsa] == true){ 
            	hayParaGuardar = true;
                break;
            }
        }
        
       //Comprobamos que hay hueco disponible 
        if(!hayParaGuardar) // Equivalente: (hayParaGuardar == false)
        
        {
            Debug.Log("Añade mas posiciones a la bolsa");
         } else {
         	 //En caso que tube un hueco libre cogemos esa posición para la bolsa
             huecoDisponible[indexBolsa] = false;
             
            //Guarda en Vector3 la posición escogida de la Bolsa
            posicion = new Vector3(posBolsa[indexBolsa].x, posBolsa[indexBolsa].y, indexBolsa);
            return posicion;
        }
        return posicion;
    }
    /// <summary>
    /// t must be a valid slot index. Freeing a slot that is already free changes nothing.
    /// </summary>
    virtual public void PosicionLibre(int t){
        //El boolean de posicion libre vuelve a 0 indicando lo contrario
        huecoDisponible[t] = true;
    }
    
    /// <summary>
    /// Stores the object in the first null entry. When all 64 entries are filled the object is
    /// quietly left out and stays active.
    /// </summary>
    virtual public void SalvarObjectoInventario(GameObject objecto)
    {
    	for(var i = 0; i < objectosBolsa.Length; i++)
    	{	//si objectosBolsa en el hueco "i" está vacío guarda el objecto que recibe la función 
    		if(objectosBolsa[i] == null)
    		{
    			 objectosBolsa[i] = objecto;
    			 //Use localPosition en vez de Position para guardar elemento
    			 objecto.transform.localPosition = Vector3.zero;
    			 //Desactivamos GameObject hasta que en el futuro se use
    			 objecto.active = false;
    			 //convertimos el equipo en padre de los otros GameObjects para en la ultima escena tirarlos todos
    			 objecto.transform.parent = transform;
    			 // Stopping here keeps one object from taking more than one entry.
    			 break;
    		}
    	}    	
    }
    
    
    /// <summary>
    /// t must be between 0 and 63. An empty entry returns null.
    /// </summary>
    virtual public GameObject DarObjectoBolsa(int t){
    	//Devolvemos la variable de "objecto" que se encuentra en la posición t    	
    	return objectosBolsa[t];
    }
     /// <summary>
     /// Overwrites entry t without touching the object that was there, which stays a child of this
     /// transform.
     /// </summary>
     virtual public void EstablecerObjectoBolsa(int t,GameObject objecto){
    	//Establecemos la variable de "objecto" en la posición t para trasladar cuando cambias de escena 
    	objectosBolsa[t]=objecto;   	
    }
   
    virtual public void Update(){
    	
    }
  
}
