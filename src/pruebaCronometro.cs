using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class pruebaCronometro : MonoBehaviour
{

	public Text textCrono;
	public GUIText t;

	public int minutos;
	public int segundos; 
	public int milesimas;

	public float timer; 
	public string time;

	public float cronometro; 
	public float tiempoEspera;

	/// <summary>
	/// Counts down from segundosEspera using the time accumulated in timer; turns objecto red once
	/// the remaining time is at or below limiteSegundos, green above it.
	/// </summary>
	public virtual void cronometroInvertidoTutorial(float segundosEspera, float limiteSegundos, Text objecto)
	{
		timer += Time.deltaTime;
		tiempoEspera = (segundosEspera - timer);//Para que el cronometro quede inverso, hemos restado a los segundos el tiempo guardado en timer 
		minutos = ((int)((tiempoEspera / 60))); 
		segundos = ((int)((tiempoEspera % 60))); //Calculamos los segundos
		// Hundredths, not thousandths: e.g. 12.345 remaining gives 1234 % 100 = 34.
		milesimas = ((int)((tiempoEspera * 100) % 100)); //Calculamos las milesimas
		// At exactly the limit the colour is already red; negative remaining time also stays red.
		if (!(tiempoEspera > limiteSegundos))                     
			objecto.color = Color.red;
		else 
			objecto.color = Color.green;
	}

	public virtual void Start()
	{
		textCrono = (Text) GameObject.Find("Crono").GetComponent(typeof(Text));//Buscamos la variable del canvas
		t = (GUIText) GameObject.Find("GUI Text").GetComponent(typeof(GUIText));
	}

	public virtual void Update()
	{
		// Called every frame so timer keeps accumulating; with 60 and 50 the text turns red after
		// ten seconds.
		cronometroInvertidoTutorial(60, 50, textCrono); //Segundos, tiempo limite en segundos, Objeto
		textCrono.text = string.Format("{0:00}:{1:00}:{2:00}", minutos, segundos, milesimas);//Text tiene un valor guardado que es los minutos, segundos y milesimas separados con :
	}
}
