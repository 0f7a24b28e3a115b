using UnityEngine;

/// <summary>
/// Keeps the shelf slots in a static array shared by all instances. A slot counts as occupied when
/// its GameObject is active, and the slot's texture or mesh name tells what kind of item it holds.
/// </summary>
[System.Serializable]
public class pocionesEstanteria : MonoBehaviour {
	public GameObject sonidoSeleccionar;
	
	public bool asignarPociones;
	public Texture2D vacio;
	public Mesh meshRoja;
	public Mesh meshVerde;
	public Mesh meshAzul;
	public Texture texturaRoja;
	public Texture texturaVerde;
	public Texture texturaAzul;
	public Texture[] texturasObjectosEstanteria;
	public Mesh[] meshObjectosEstanteria;
	public bool estanteria_llena;
	[System.NonSerialized]
		public	static GameObject[] objectosEstanteria=new GameObject[12];
	[System.NonSerialized]
		public	static int maximoObjetosEstanteria;
	[System.NonSerialized]
		public	static string[] objetosGuardadoEstanteria;
	
	public GUIText prueba;

	 public RaycastHit hit;
	
	//Con este Start inicilizamos el array de pociones en la estanteria segun hemos ampliado la tienda
	virtual public void Start(){
		//Cargamos el Array con todas las pociones
		RellenarArrayObjetosEstanteria();
		//Ponemos el maximo numero de posiciones en la estanteria
		maximoObjetosEstanteria=tiendaAmpliables.numSlotEstanteria;
	}
	
	/// <summary>
	/// Every slot object from 0 to 11 must be in the scene and active when this runs, because
	/// GameObject.Find does not return inactive objects. After this call every slot starts empty.
	/// </summary>
	virtual public void RellenarArrayObjetosEstanteria(){
		//Recorremos el array de objectos de la estanteria
		for(var i=0;i<objectosEstanteria.Length;++i){
			//Buscamos los objetos segun su posicion
			objectosEstanteria[i]=GameObject.Find("Pocion Estanteria Personaje "+ i);
			//Ponemos todos los objetos de la estanteria como inactivos
			objectosEstanteria[i].active=false;
		
		}
	}
	
	//Esta funcion carga el Array de Estanterias con los objetos guardados por el Usuario 
	virtual public void cargarArrayEstateria(){
		//Dependiendo de la posicion que tenga en la estanter por el usuario, rellenamos el Array
		for(var i=0;i<objectosEstanteria.Length;++i){
			//Si en la posicion guardada tiene de valor en el array 10 es que no tiene nada
			if(PlayerPrefs.GetInt("PosPocionEstanteria"+i)==10){
				//Ponemos desactivado
				objectosEstanteria[i].active=false;
			}
			//si hay objecto lo ponemos
			else{
				//Colocamos el objeto en la estanteria 
				objectosEstanteria[i].active=true;
				//Leemos que textura tiene y se la ponemos al que corresponde en la estanteria
				if(PlayerPrefs.GetString("ColorPocionEstanteria"+i)=="Textura Pocion Roja"){
					objectosEstanteria[i].renderer.material.mainTexture=texturaRoja;
	
				}
				else if(PlayerPrefs.GetString("ColorPocionEstanteria"+i)=="Textura Pocion Verde"){
					objectosEstanteria[i].renderer.material.mainTexture=texturaVerde;
				
				}
				// Texture names that match none of the three colours leave the texture unchanged
				// while the slot still becomes active.
				if(PlayerPrefs.GetString("ColorPocionEstanteria"+i)=="Textura Pocion Azul"){
					objectosEstanteria[i].renderer.material.mainTexture=texturaAzul;
				
				}
				
			}
		}
	}
	
//Guardar los  objetos de la estanteria
	public static void GuardarObjetosEstanteria ()
	{
		//Variable de control Boolena
		//Ponemos el tamaño que tenga la estanteria
		objetosGuardadoEstanteria=new string[maximoObjetosEstanteria+1];
		//Recorremos el tamaño de la estanteria
		for(var i=0;i<=(maximoObjetosEstanteria);++i)
		{
			//Comprobamos si el objeto esta activado y si no esta vacio
			if(objectosEstanteria[i].active== true && objectosEstanteria[i].renderer.material.mainTexture.name!="Vacio Bolsa" )
			{
				
				//SI ES UNA POCION
				if(DimeSiEsPocionOFruta(objectosEstanteria[i].renderer.material.mainTexture.name)== true)
				{
						objetosGuardadoEstanteria[i]=objectosEstanteria[i].renderer.material.mainTexture.name;		
				}
				//SI ES UNA FRUTA
				else
				{
						string preNombre=objectosEstanteria[i].GetComponent<MeshFilter>().mesh.name;//Leemos el nombre del objecto de la maya en la estanteria
						// Removes the last nine characters of the mesh name. An instanced mesh is
						// named "X (Instance)", and " (Instance)" is longer than nine characters,
						// so for "Pera (Instance)" this gives "Pera (". The name has to be at
						// least nine characters long or Substring throws.
						string recortarNombre=preNombre.Substring(0,preNombre.Length-9);//Recortamos el nombre para solo quedarnos con el valor que necesitamos
						objetosGuardadoEstanteria[i]=recortarNombre;//Guardamos el objecto en el equipo
				}
			}
			//SI HAY TEXTURA EN LA ESTANTERIA ES PARA EL OBJETO DE LA BOLSA VACIO
			else
			{
			
					objetosGuardadoEstanteria[i]=objectosEstanteria[i].renderer.material.mainTexture.name;//Guardamos el objecto en el equipo
			}
		}
		
	}
	
	//Colocar los objetos guardados por el usuario en la estanteria
	virtual public void CargarPocionesEstanteria(){
		//Asignamos maximo de fruas y pociones en la estanteria
		maximoObjetosEstanteria=tiendaAmpliables.numSlotEstanteria;
		//Comprobamos que el objeto no este activado
		for(var i=0;i<=maximoObjetosEstanteria;++i){
			if(objectosEstanteria[i].active==false)
			{
					//Colocamos la textura del objeto que tiene guardado
					PonerObjetosBolsaEnEstanteriaGuardado(objetosGuardadoEstanteria[i],i);
			}
		}
	}
	
	/// <summary>
	/// Returns true only when every slot from 0 to maximoObjetosEstanteria inclusive is active. The
	/// loop stops at the first inactive slot, and i advances only past active slots.
	/// </summary>
	public static bool estanteriaLlena()
	{
		//Variable controladora
		bool controlLlena=true;
		//Recorremos los objetos disponibles
		for(var i=0;i<=maximoObjetosEstanteria && controlLlena;)
		{	//Si el objeto de la bolsa esta desactivado
			if(objectosEstanteria[i].active==false)
			{
				controlLlena=false;
			}
			//Si el objeto esta activado saltamos al siguiente de la estanteria
			else
			{
				i++;
			}
		}
		return controlLlena;
	}
	
	/// <summary>
	/// Searches only slots 0 to 8. Free slots among those nine are filled until numeroPociones
	/// potions have been placed.
	/// </summary>
	virtual public void cargarPocionesGuardadas(int numeroPociones, string tipoPocion){
		//Variable de contorl y nos guardamos el maximo de espacios en la estanteria
		int control=9;
		//Variable para controlar el numeor de pociones guardadas
		int numeroPocionesGuardadas=0;
		//Si hay que cargar pociones cargamos el Array con el numero de pociones
		if(numeroPocionesGuardadas<numeroPociones)
		{	//Recorremos toda la estanteria hasta control
			// A tipoPocion other than "Rojas", "Verdes" or "Azules" still turns the slot on,
			// keeping whatever texture it had before.
			for(var i=0;i<control && numeroPocionesGuardadas<numeroPociones;++i){
				//Si el hueco de la estanteria libre
				if(objectosEstanteria[i].active==false)
				{
					//Rellenamos el Array segun el color que haya marcado en el GUI seleccionado
					if(tipoPocion=="Rojas")
					{
						objectosEstanteria[i].renderer.material.mainTexture=texturaRoja;
						numeroPocionesGuardadas++;
						
					}
					else if(tipoPocion=="Verdes"){
						objectosEstanteria[i].renderer.material.mainTexture=texturaVerde;
						numeroPocionesGuardadas++;
						
					}
					else if(tipoPocion=="Azules"){
						objectosEstanteria[i].renderer.material.mainTexture=texturaAzul;
						numeroPocionesGuardadas++;
						
					}
					//Activamos la posicion que se ha rellenado
					objectosEstanteria[i].active=true;
				}
			}
		}
		

	}
	
	//Esta funcion devuelve las texturas que hay guardadas en la estanteria
	virtual public Texture DameTexturaObjetosEstanteria(string nombre){
		for (var i=0; i< texturasObjectosEstanteria.Length; ++i) {
			if(texturasObjectosEstanteria[i].name==nombre){
				return (texturasObjectosEstanteria[i]);
			}
		}
		return null; //si no lo encuentra devuelve null
	}
	
	//Esta funcion devuelve las mallas que hay guardadas en la estanteria
	virtual public Mesh DameMeshObjetosEstanteria(string nombre){
		for (var i=0; i< meshObjectosEstanteria.Length; ++i) {
			if(meshObjectosEstanteria[i].name==nombre){
				return (meshObjectosEstanteria[i]);
			}
		}
		return null; //si no lo encuentra devuelve null
	}
	
	
	//Esta funcion Coloca los objetos guardados en la estanteria por el usuario
	virtual public void PonerObjetosBolsaEnEstanteriaGuardado(string tipoObjeto,int i){
		//Si esta el objecto desactivado podemos introducir un objecto
		if(objectosEstanteria[i].active==false)
		{	
			//Segun el tipo de objecto colocamos una malla u otra con su textura
			if(tipoObjeto=="Pocion Roja"){
				//Ponemos la mallaPocion Roja
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Roja");
				//Añadimos la textura para la pocion roja
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Roja");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Pocion Azul"){
				//Ponemos la mallaPocion Azul
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Azul");
				//Añadimos la textura para la pocion azul
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Azul");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Pocion Verde"){
				//Ponemos la mallaPocion Verde
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Verde");
				//Añadimos la textura para la pocion verde
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Verde");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Pocion Marron"){
				//Ponemos la mallaPocion Marron
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Marron");
				//Añadimos la textura para la pocion Marron
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Marron");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Pocion Amarilla"){
				//Ponemos la mallaPocion Amarilla
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Amarilla");
				//Añadimos la textura para la pocion Amarilla
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Amarilla");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			
			else if(tipoObjeto=="Manzana"){
				//Ponemos la mallaFruta Manzana
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Manzana");
				//Añadimos la textura para las frutas
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Pera"){
				//Ponemos la mallaFruta Pera
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pera");
				//Añadimos la textura para las frutas
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Platano"){
				//Ponemos la mallaFruta Platano
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Platano");
				//Añadimos la textura para las frutas
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Naranja"){
				//Ponemos la mallaFruta Naranja
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Naranja");
				//Añadimos la textura para las frutas
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			else if(tipoObjeto=="Sandia"){
				//Ponemos la mallaFruta Sandia
				objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Sandia");
				//Añadimos la textura para las frutas
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
				//Eliminamos el BoxCollider en caso que estubiera ya puesto
				Destroy(objectosEstanteria[i].collider);
				//Añadimos el collider nuevo
				objectosEstanteria[i].AddComponent<BoxCollider>();
			}
			//SI HAY TEXTURA EN LA ESTANTERIA ES PARA EL OBJETO DE LA BOLSA VACIO
			else if(tipoObjeto=="Vacio Bolsa"){
				//Añadimos la textura para los objetos que tienen textura y contine el objeto de la bolsa vacio
				objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Vacio Bolsa");
			}
			
			//Activamos el hueco en el gameObject en el array de objetos bolsa
			if(tipoObjeto!="Vacio Bolsa"){	
				objectosEstanteria[i].active=true;
				}
			else{
				objectosEstanteria[i].active=false;
				}
			}
			
			
			return;
			
		
	}//Fin Funcion
	
	
	//Esta funcion Coloca los objetos que se cogen de la bolsa en la estanteria
	virtual public void PonerObjetosBolsaEnEstanteria(string tipoObjeto){
		
		//Marcamos variable de control
		int controlHueco=1;
		//Recorremos todo el array empezando por el principio
		for(var i=0;i<objectosEstanteria.Length;++i){
			//Si el objecto esta en desactivado quiere decir que hay hueco
			if(objectosEstanteria[i].active==false)
			{	
				//Segun el tipo de objecto colocamos una malla u otra con su textura
				if(tipoObjeto=="Roja"){
					//Ponemos la mallaPocion Roja
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Roja");
					//Añadimos la textura para la pocion roja
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Roja");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Azul"){
					//Ponemos la mallaPocion Azul
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Azul");
					//Añadimos la textura para la pocion azul
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Azul");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Verde"){
					//Ponemos la mallaPocion Verde
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Verde");
					//Añadimos la textura para la pocion verde
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Verde");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Marron"){
					//Ponemos la mallaPocion Marron
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Marron");
					//Añadimos la textura para la pocion Marron
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Marron");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Amarilla"){
					//Ponemos la mallaPocion Amarilla
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pocion_Amarilla");
					//Añadimos la textura para la pocion Amarilla
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Pocion Amarilla");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				
				else if(tipoObjeto=="Manzana"){
					//Ponemos la mallaFruta Manzana
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Manzana");
					//Añadimos la textura para las frutas
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Pera"){
					//Ponemos la mallaFruta Pera
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Pera");
					//Añadimos la textura para las frutas
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Platano"){
					//Ponemos la mallaFruta Platano
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Platano");
					//Añadimos la textura para las frutas
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Naranja"){
					//Ponemos la mallaFruta Naranja
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Naranja");
					//Añadimos la textura para las frutas
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				else if(tipoObjeto=="Sandia"){
					//Ponemos la mallaFruta Sandia
					objectosEstanteria[i].GetComponent<MeshFilter>().mesh=DameMeshObjetosEstanteria("Sandia");
					//Añadimos la textura para las frutas
					objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Frutas");
					//Eliminamos el BoxCollider en caso que estubiera ya puesto
					Destroy(objectosEstanteria[i].collider);
					//Añadimos el collider nuevo
					objectosEstanteria[i].AddComponent<BoxCollider>();
				}
				
				
				//Activamos el hueco en el gameObject en el array de objetos bolsa
				objectosEstanteria[i].active=true;
				// Ending the loop here puts each call into only one slot.
				controlHueco=0;
				}
				
				//Si ya hemos colocado el objeto salimos del bucle
				if (controlHueco==0)
				break;
			}
			
			
		
	}//Fin Funcion
	
	// Funcion que modifica el tamaño del collider de las pociones si aumenta o disminuye la tienda
	virtual public void redimensionarEscalaPociones(){
		
	//bucle que se ejecuta por cada toque
	foreach(Touch touch in Input.touches)
	{
	    if(touch.phase == TouchPhase.Stationary)//Detecta cuando estan pulsando en la estanteria
	    {
	    //recorremos todos los 12 huecos de la estanteria 
	    for(var i=0;i<objectosEstanteria.Length;++i){
	    	//Hacemos la escala de la estanteria mas pequeña 
	    	Vector3 escala=objectosEstanteria[i].transform.localScale;
	    	escala.x=0.3929353f;
	    	escala.y=0.3929353f;
	    	escala.z=0.3929353f;
	    	objectosEstanteria[i].transform.localScale=escala;
	    }
	    
	    }
	   
	     
	     
	     }
	
	}
	
	//FUNCION PARA SABER SI UN OBJETO ES UNA POCION O UNA FRUTA
	//Devuelve TRUE SI ES POCION Y FALSE SI ES FRUTA
	public static bool DimeSiEsPocionOFruta(string nombreElemento)
        {
        
        if(nombreElemento == "Pocion Azul" || nombreElemento == "Pocion Roja" || nombreElemento == "Pocion Verde" || nombreElemento == "Pocion Marron" || nombreElemento == "Pocion Amarilla"){
        return true;
        }
        else{

        return false;
        }
      
}
	
	
	//Funcion que hace coger los objetos de la estnaterias
	virtual public void CogerPocionesEstanteria(){
		//Bucle por toque
		foreach(Touch touch in Input.touches)
	   {
	    	if(touch.phase == TouchPhase.Stationary)//Detecta cuando estan pulsando la estanteria
	   		 {
				//Recorremos todo el array de objetos de la estanteria
				for(var i=0;i<objectosEstanteria.Length;++i){
					
					//Creamos un Raycast a la posicion que pulsan con la camara
					var ray = Camera.main.ScreenPointToRay( touch.position );
					//si el rayo proyectado alcanza algo en una distancia maxima de 10 000 metros
					if (Physics.Raycast(ray, out hit, 10000))
					{
							//Si el tag es el de la estanteria
							if(hit.collider.gameObject.tag=="Objetos Estanteria")
							{
								 //Si el nombre del objecto es igual al valor de la posicion
								 if(hit.collider.gameObject.name==objectosEstanteria[i].name && !pulsaEnBotonPocion.BolsaLlena()){
								 	//Si es una pocion
								 	if(DimeSiEsPocionOFruta(objectosEstanteria[i].renderer.material.mainTexture.name)==true)
								 	{
								 		//Guardamos el objeto en la bolsa,
										pulsaEnBotonPocion.PonerObjetoBolsa(objectosEstanteria[i].renderer.material.mainTexture.name);
								 	}
								 	//Si es una fruta
								 	else
								 	{
								 		string preNombre=objectosEstanteria[i].GetComponent<MeshFilter>().mesh.name;//Leemos el nombre del objecto de la maya en la estanteria
										// Same trim as when saving. A fruit goes into the bag by
										// its trimmed mesh name, so the name the bag receives
										// depends on that rule.
										string recortarNombre=preNombre.Substring(0,preNombre.Length-9);//Recortamos el nombre para solo quedarnos con el valor que necesitamos
								 		 //Guardamos el objeto en la bolsa segun su mesh
										pulsaEnBotonPocion.PonerObjetoBolsa(recortarNombre);
								 	}
								 	
								 	//Desactivamos el objecto de la estanteria
								 	objectosEstanteria[i].active=false;
								 	//La estanteria queda vacia al coger el objeto
								 	objectosEstanteria[i].renderer.material.mainTexture=DameTexturaObjetosEstanteria("Vacio Bolsa");
								 	//Añadimos una pocion en nuestra variable de control para descontar en el total de la bolsa
								 	tuneles.pociones_bolsa+=1;
								 	//Si es la primera vez que se recoge un objecto
								 	//salta este mensaje informativo
							 	 	if(CollEstanteria.primeraVezCogerObjeto){
							 		//Desplegamos un mensaje informativo
										Jugabilidad.fondoCuadroInformativo.gameObject.GetComponent<Animator>().Play("Recoger Cuadro Informativo");
		 								//Ponemos el booleano a falso para que no salga mas informativos
		 								CollEstanteria.primeraVezCogerObjeto=false;
		 							}
		 							//Sonidos y Animación
		 							sonidoSeleccionar.audio.Play();
								 }
								 //Comprobamos si es un tipo de objecto que no se puede guardar por falta de espacio en la bolsa
								 else if(hit.collider.gameObject.name==objectosEstanteria[i].name)
								 {
								 	//Mensaje informativo para ampliar la tienda
								 	GameObject.Find("Sonido Error").audio.Play();//Sonido de error
								 	Jugabilidad.textoCuadroInformativo.text=LibreriaTextos.DameTextosVentanaEmegenteObjetosEstanteriaIdiomas("No Tiene Espacio Equipo", SeleccionDeIdiomas.indiceIdioma);//Codigo de Idioma
									Jugabilidad.MostrarVentanaEmergente();//Mostramos ventana
								 }
							}
						}
					}	
				 
			 		
			    }
			    
		    }
	
		}
		
		//Funcion para recoger los objetos de la pocion
		virtual public void Update(){
			// Items can be picked up only while CollEstanteria allows it. The check runs every
			// frame.
			if(CollEstanteria.puedeCogerObjetoEstanteria)CogerPocionesEstanteria();
		}
    

}
