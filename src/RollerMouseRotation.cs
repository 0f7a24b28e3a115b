using UnityEngine;

public class RollerMouseRotation : MonoBehaviour
{
	public GameObject rodillo;
	public float ratiodeRotacion=1;
	public object estaRotando;
	public Light luz;
	
	void Start () 
	{
		// The light starts off until estaRotando is set.
		luz.light.enabled = false;
	}
	
	//<summary>
	//FixedUpdate()
	//This function is used to rotate a gameObject
	//<summary>
	void FixedUpdate () 
	{
		//First Mouse Event
		if (Input.GetMouseButton(0) )
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			//rayo que colisiona
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 50))
			{
				//rotaciones
				if(hit.collider.name == "Cilindro")
				{
					// This uses the absolute cursor height rather than a delta, so the roller
					// turns faster the higher the cursor is.
					rodillo.transform.Rotate(0, Input.mousePosition.y*Time.deltaTime*1, 0);
					estaRotando = true;
				}
			}
		}
		
		
		// estaRotando is a boxed object, and it stays null until the first drag, so neither branch
		// runs before then.
		if(Equals(estaRotando, true)){
			luz.light.enabled = false;
		}
		if(Equals(estaRotando, false)){
			luz.light.enabled = true;
		}
	}
}
