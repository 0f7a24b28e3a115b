/*
 * Drives an on-screen touch joystick. A touch that begins with a raycast hit on the knob's
 * collider claims the knob by finger id. The knob then follows that finger, clamped to half the
 * background's scale on each axis. Each Update turns the knob offset into a -1..1 position and
 * zeroes any axis below deadzone.
 */
using UnityEngine;

[System.Serializable]
public class JoystickEjeX : MonoBehaviour 
{
	public GameObject joystick;
	public GameObject bg;
	public Vector2 deadzone;
	
	private Camera cam;
	
	private Collider joyCol;
	private int lastfingerid;
	private Vector2 position;
	
	private float xClampMin, xClampMax, yClampMin, yClampMax;
	public JoystickEjeX()
	{
		// A value of -1 means no finger owns the knob.
		this.lastfingerid = -1;
	}
	
	public void Awake () {
		cam = GameObject.FindWithTag("MainCamera").camera;
		joyCol = (Collider)joystick.GetComponent(typeof(Collider));
		// For example, a bg scale x of 4 gives bounds of -2..2.
		xClampMin = -bg.transform.localScale.x/2;
		xClampMax = bg.transform.localScale.x/2;
		yClampMin = -bg.transform.localScale.y/2;
		yClampMax = bg.transform.localScale.y/2;
	}
	
	public void  Disable () {
		gameObject.active = false;
	}
	
	public  void  ResetJoystick () {
		lastfingerid = -1;
		joystick.transform.localPosition = Vector3.zero;
	}
	
	public void Update () {
		if (Input.touchCount==0)
			ResetJoystick();
		
		for(int i=0;i<Input.touchCount;i++){
			Touch touch = Input.GetTouch(i);
			
			bool vec =false;
			if (touch.phase == TouchPhase.Began){
				Ray ray = cam.ScreenPointToRay(touch.position);
				RaycastHit hit = new RaycastHit();
				Debug.DrawRay(ray.origin,ray.direction*10,Color.yellow);
				// Only colliders within 2 units of the camera can claim the knob.
				if (Physics.Raycast(ray,out hit,2)){
					if (hit.collider == joyCol)
						vec = true;
				}
			}
			
			if (vec && (lastfingerid== -1 ||lastfingerid != touch.fingerId)){
				lastfingerid = touch.fingerId;
			}
			if (lastfingerid== touch.fingerId){
				// A z of 1 puts the point one unit in front of the camera.
				Vector3 newPos = cam.ScreenToWorldPoint(new Vector3(touch.position.x,touch.position.y,1));
				joystick.transform.position = newPos;	
				 
				float clampedX = Mathf.Clamp(joystick.transform.localPosition.x,xClampMin, xClampMax);
				float clampedY = Mathf.Clamp(joystick.transform.localPosition.y,yClampMin,yClampMax);
				joystick.transform.localPosition = new Vector3(clampedX,clampedY,joystick.transform.localPosition.z);
				
				if(touch.phase == TouchPhase.Ended)
					ResetJoystick();
			}
			
		}
		
		// For example, with a bg scale of 4, a local x of 1 gives 0.5 and the edge value of 2
		// gives 1.
		position.x = (joystick.transform.localPosition.x / bg.transform.localScale.x) * 2;
		position.y = (joystick.transform.localPosition.y / bg.transform.localScale.y) * 2;
		float absX = Mathf.Abs(position.x);
		float absY = Mathf.Abs(position.y);	
		
		if (!(absX >= deadzone.x)){
			position.x = 0;
		}
		
		if (!(absY >= deadzone.y)){
			position.y = 0;
		}
	}
}
