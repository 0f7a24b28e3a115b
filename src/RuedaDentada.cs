using UnityEngine;

/// <summary>
/// Spins five gears about their own Y axis at a set speed each.
/// </summary>
public class RuedaDentada : MonoBehaviour {
	
	// Ruedas dentadas que cogemos en la transfomacion que hay de 1 paso hasta la transformacion de 5 pasos y hace que estos se vayan rellenando.
	public GameObject rueda1;
	public GameObject rueda2;
	public GameObject rueda3;
	public GameObject rueda4;
	public GameObject rueda5;
	
	// Velocidades de rotacion de cada rueda.
	public int velocidadRueda1;
	public int velocidadRueda2;
	public int velocidadRueda3;
	public int velocidadRueda4;
	public int velocidadRueda5;
	
	
	// Use this for initialization
	public void Start () {}
	
	// Update is called once per frame
	public void Update () {
		// Speeds are in degrees per second because they are multiplied by deltaTime; a negative
		// speed turns the gear the other way. Every gear must be assigned or Update throws.
		rueda1.transform.Rotate(new Vector3(0,velocidadRueda1*Time.deltaTime,0),Space.Self);
		rueda2.transform.Rotate(new Vector3(0,velocidadRueda2*Time.deltaTime,0),Space.Self);
		rueda3.transform.Rotate(new Vector3(0,velocidadRueda3*Time.deltaTime,0),Space.Self);
		rueda4.transform.Rotate(new Vector3(0,velocidadRueda4*Time.deltaTime,0),Space.Self);
		rueda5.transform.Rotate(new Vector3(0,velocidadRueda5*Time.deltaTime,0),Space.Self);	
	}
}
