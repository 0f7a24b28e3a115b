using UnityEngine;

[System.Serializable]
public class pruebaUpdateFixedUpdate : MonoBehaviour
{

	public string marco;
	// Use this for initialization
	public virtual void Awake()
	{
		//Da igual si el script no esta activado por que la funcion awake se llama igualmente 
		marco = "Esta descativado pero se realiza";
		print(marco);
	}

	/// <summary>
	/// Start runs only once the component is enabled, before its first Update.
	/// </summary>
	public virtual void Start()
	{

		marco = "Esta activado se realiza";
		print(marco);
	}
	//Poco importante aunque normalmente se usa para realizar fisicas
	public virtual void FixedUpdate()
	{
	}

	public virtual void Update()
	{
		//Actualizado por cada frame
		marco = "update";
		print(marco);
	}

	/// <summary>
	/// Runs after every Update in the frame, so it sees values Update already set.
	/// </summary>
	public virtual void LateUpdate()
	{
		//Se ejecuta despues del update, el metodo ovservador se ejecuta aqui ya que el update tiene afloito.
		marco = "LateUpdate";
		print(marco);
	}
}
