/*
 * Draws one inventory bag with the immediate-mode GUI: a button toggles it, and the bag shows a 4
 * by 4 grid of slots. Slot contents and free screen positions come from the positionController on
 * the parent transform, which Start looks up. numeroBolsa selects the block of 16 slots this bag
 * reads.
 */
using UnityEngine;
using System;

[Serializable]
public class Inventario : MonoBehaviour
{
	public string nombreBolsa;

	public string nombreBotonBolsa;

	public GUIStyle estiloBolsa;

	public Vector2 posicionBotonBolsa;

	public float sizeSlot;

	public float espacioEntreSlot;

	public Texture texturaSlot;

	public int numeroBolsa;

	private int numeroSlots;

	private int offsetBolsa;

	private bool mostrarBolsa;

	public Vector2 posicionBolsa;

	private int indiceOnController;

	private Texture temporalTextura;

	private positionController control;

	public Inventario()
	{
		nombreBolsa = "Escribe un nombre para la bolsa";
		nombreBotonBolsa = "Escribe un nombre para el boton de la bolsa";
		posicionBotonBolsa = new Vector2((float)50, (float)50);
		sizeSlot = 40;
		espacioEntreSlot = 15;
		numeroSlots = 16;
		posicionBolsa = new Vector2((float)300, (float)300);
	}

	public virtual void Start()
	{
		// Each bag owns 16 consecutive slot indices; bag 2 reads indices 32 to 47.
		offsetBolsa = numeroBolsa * numeroSlots;
		control = (positionController)((Transform)transform.parent).GetComponent(typeof(positionController));
		indiceOnController = 0;
	}

	public virtual void OnGUI()
	{
		// Positions are measured from the bottom-right corner: with the default 50,50 the button's
		// top-left lies 50 pixels left of the right edge and 50 up from the bottom.
		if (GUI.Button(new Rect(((float)Screen.width) - posicionBotonBolsa.x, ((float)Screen.height) - posicionBotonBolsa.y, sizeSlot, sizeSlot), nombreBotonBolsa)) {
			CambiarBolsa();
		}
		if (mostrarBolsa) {
			Bolsa(posicionBolsa.x, posicionBolsa.y, (float)255, (float)240);
		}
	}

	public virtual void CambiarBolsa()
	{
		if (mostrarBolsa) {
			OcultarBolsa();
		}
		else {
			MostrarBolsa();
		}
	}

	public virtual void OcultarBolsa()
	{
		mostrarBolsa = false;
		control.PosicionLibre(indiceOnController);
	}

	/// <summary>
	/// The controller returns the screen position in x and y and its own index in z, which
	/// OcultarBolsa hands back to free that position.
	/// </summary>
	public virtual void MostrarBolsa()
	{
		mostrarBolsa = true;
		Vector3 vector = control.DarPosicionDisponible();
		indiceOnController = (int)vector.z;
		posicionBolsa = new Vector2(vector.x, vector.y);
	}

	public virtual void Bolsa(float posX, float posY, float sizeX, float sizeY)
	{
		GUI.BeginGroup(new Rect(((float)Screen.width) - posX, ((float)Screen.height) - posY, sizeX, sizeY));
		GUI.Box(new Rect((float)0, (float)0, sizeX, sizeY), nombreBolsa, estiloBolsa);
		for (int i = 0; i < 4; i++) {
			for (int j = 0; j < 4; j++) {
				// Slots are read row by row: row 1, column 2 of bag 0 is index 6. Empty slots show
				// texturaSlot, and filled ones show the icon from the object's objectoInfo.
				if (control.DarObjectoBolsa(offsetBolsa + 4 * i + j) == null) {
					temporalTextura = texturaSlot;
				}
				else {
					temporalTextura = ((objectoInfo)control.DarObjectoBolsa(offsetBolsa + 4 * i + j).GetComponent(typeof(objectoInfo))).iconoTextura;
				}
				// With the defaults, column 1 starts at 40 + 2×15 = 70 and row 0 at 15 + 15 = 30,
				// the extra 15 pixels leaving room for the title.
				if (GUI.Button(new Rect(sizeSlot * j + espacioEntreSlot * (j + 1), sizeSlot * i + espacioEntreSlot * (i + 1) + 15, sizeSlot, sizeSlot), temporalTextura)) {
				}
			}
		}
		GUI.EndGroup();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
