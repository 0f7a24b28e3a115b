/*
 * Drags a slider with the first touch and keeps its local y within fixed bounds every frame.
 */
using UnityEngine;

public class MoverSlider : MonoBehaviour {
	
	public GameObject slider;
	
	public virtual void OnMouseDrag()
    {
        // Needs at least one active touch; dragging upward moves the slider toward negative local
        // x.
        Vector2 touchMove = Input.GetTouch(0).deltaPosition;
    slider.transform.Translate((-touchMove.y)*0.0008f,0,0);
    }
    
    public virtual void Start()
    {
    
    }
    
    public virtual void Update()
    {

    	float d = Mathf.Clamp(slider.transform.localPosition.y,-0.038788f , 0.005958127f);
    	Vector3 vector = slider.transform.localPosition;
    	vector.y = d;
    	slider.transform.localPosition = vector;
    	
    	
    }
	
}
