/*
 * With exactly one touch dragging over a collider named "Cilindro", rotates rodillo about world Y
 * by the vertical delta. It switches the light on once rodillo's X angle passes 320.
 */
using UnityEngine;

public class RollerLightRotation : MonoBehaviour
{
	public GameObject rodillo;
	public float ratiodeRotacion=1;
	private object estaRotando;
	public Light luz;

	void Start () 
	{
		
	}
	
	//<summary>
	//FixedUpdate()
	//This function is used to rotate a gameObject
	//<summary>
	void FixedUpdate () 
	{
		//First Touch
		if (Input.touchCount > 0) 
		{
			Touch touchDeltaPosition = Input.GetTouch (0);
			if (Input.touchCount == 1) 
			{
				if (touchDeltaPosition.phase == TouchPhase.Began) 
				{
					estaRotando = false;
					
				}
				if (touchDeltaPosition.phase == TouchPhase.Moved)
				{
					
					Ray ray = Camera.main.ScreenPointToRay (touchDeltaPosition.position);
					RaycastHit hit;
					// rayo que colisiona
					if (Physics.Raycast (ray, out hit, 50)) 
					{
						if (hit.collider.name == "Cilindro") 
						{
							// Inside FixedUpdate, Time.deltaTime is the fixed step. With a 0.02
							// step, a 20-pixel drag turns rodillo by 0.4 degrees.
							rodillo.transform.Rotate(0, touchDeltaPosition.deltaPosition.y*Time.deltaTime, 0, Space.World);
							estaRotando=true;
							
						}	
					}
				}	
			}
		}
		// Euler angles stay below 360, so in effect only the >320 test matters. This class only
		// ever turns the light on.
		if(rodillo.transform.localEulerAngles.x<360){
			if(rodillo.transform.localEulerAngles.x>320){
				luz.light.enabled = true;
			}
		}
	}
}
