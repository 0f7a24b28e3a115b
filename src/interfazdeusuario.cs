using UnityEngine;

/// <summary>
/// Moves item textures between locker and inventory slots by touch; a slot counts as empty when its
/// texture is named "Vacio". Slot arrays and button arrays are matched by index, so each button
/// array must be at least as long as its slot array.
/// </summary>
[System.Serializable]
		public class interfazdeusuario : MonoBehaviour
		{
				public Texture2D vacio;
				public GUIText text;
				public GameObject[] objectosArmario;
				public GameObject[] objectosInventario;
				public GameObject[] objetosVenta;
				public GameObject[] botonesArmeros;
				public GameObject[] botonesEquipos;
				public GameObject sonidoBto;
		 
				public int valorMaxArmario = 9;
				public int valorMaxInventario = 3;
				public int espacioEntreFila;
				public int espacioEntreColum;
				public Vector3 posicionArmario = new Vector3 (-5, 2, 5);
				public Vector3 posicionInventario = new Vector3 (5, 2, 5);
				public Vector3 rotacion = new Vector3 (0, -90, 90);
				public RaycastHit hit;
				 
				public virtual void  Start ()
				{
				}
				 
				public virtual void  PasarDelArmarioAlInventario ()
				{
						foreach (Touch touch in Input.touches) {
								if (touch.phase == TouchPhase.Began) {//comprobar que hay y que se a tocado
										for (var t = 0; t < objectosArmario.Length; t++) {//recorre el array de objetos
												// Every touch in the loop casts from touch 0, so a
												// second finger never selects a slot.
												var ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
												// construye un rayo al tocar en la pantalla
												if (Physics.Raycast (ray, out hit, 10000) && hit.collider.gameObject.name == objectosArmario [t].name && !Estalleno (objectosInventario)) {//comprueba si choca algo
														//devuelve true o false//distancia del rayo//y con el nombre del objeto
														//aumenta el botones que dice la posicion si se pulsa al
														//objeto correcto
														var orgX = 0.192f;//aumento en x,z
														// The pressed locker button shrinks to 0.192 by
														// 0.136 in x and z; ResetPosBotonoesArmero restores
														// 0.226 by 0.161.
														var scaleI = botonesArmeros [t].transform.localScale;
														// creo una variable temporal para poder 
														// modificarla
														scaleI.x = orgX;
														// modifico la variable
														botonesArmeros [t].transform.localScale = scaleI;
														// la reasigno a la escala del boton.
														orgX = 0.192f;
														// Repeats the same assignment, so the scale is
														// unchanged.
														scaleI = botonesArmeros [t].transform.localScale;
														scaleI.x = orgX;
														botonesArmeros [t].transform.localScale = scaleI;
														var orgZ = 0.136f;
														scaleI = botonesArmeros [t].transform.localScale;
														scaleI.z = orgZ;
														botonesArmeros [t].transform.localScale = scaleI;
														orgZ = 0.136f;
														scaleI = botonesArmeros [t].transform.localScale;
														scaleI.z = orgZ;
														botonesArmeros [t].transform.localScale = scaleI;
														//pasa el objeto del armario al inventario introduciendo el valor de la textura 
														//en el array del inventario
														IntroducirEnIventario (objectosArmario [t].renderer.material.mainTexture);
														// le asigno la textura vacio la objeto del array del
														// armario
														objectosArmario [t].renderer.material.mainTexture = vacio;
														// hace sonido
														sonidoBto.audio.Play ();
												}
										}
								}
								// en el caso de que no se a tocado nada lo vuelva a poner en la posicion inicial
								if (touch.phase == TouchPhase.Ended && touch.phase != TouchPhase.Began) {
										// Restores every locker button at the end of any touch,
										// not only the one that shrank.
										ResetPosBotonoesArmero ();
								}
						}
				}
				 
				public virtual void  IntroducirEnIventario (Texture textura)
				{
						//si el objeto del armario no esta vacio pasalo al array del inventario
						var u = 0;
						// The loop stops after a slot named "Vacio" is filled or at the array end.
						var flag = 1;
						while (u < objectosInventario.Length) {//valor con el que sale el bucle
								// Matches on the texture name, so the vacio texture must be named
								// "Vacio" for freed slots to be reused.
								if (objectosInventario [u].renderer.material.mainTexture.name == "Vacio") {
										objectosInventario [u].renderer.material.mainTexture = textura;
										flag = 0;
								}
								u++;
								if (flag == 0)
										break;
						}
				}
				 
				public virtual void  PasarDelInventarioAlArmario ()
				{
						foreach (Touch touch in Input.touches) {
								if (touch.phase == TouchPhase.Began) {
										for (var j = 0; j < objectosInventario.Length; j ++) {
												var ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
												if (Physics.Raycast (ray, out hit, 10000) && hit.collider.gameObject.name == objectosInventario [j].name && !Estalleno (objectosArmario)) {
														// Inventory buttons shrink to 0.204 by 0.286 and
														// reset to 0.232 by 0.326.
														var orgX = 0.204f;
														var scaleP = botonesEquipos [j].transform.localScale;
														scaleP.x = orgX;
														botonesEquipos [j].transform.localScale = scaleP;
														orgX = 0.204f;
														scaleP = botonesEquipos [j].transform.localScale;
														scaleP.x = orgX;
														botonesEquipos [j].transform.localScale = scaleP;
														var orgZ = 0.286f;
														scaleP = botonesEquipos [j].transform.localScale;
														scaleP.z = orgZ;
														botonesEquipos [j].transform.localScale = scaleP;
														orgZ = 0.286f;
														scaleP = botonesEquipos [j].transform.localScale;
														scaleP.z = orgZ;
														botonesEquipos [j].transform.localScale = scaleP;
							
														// Runs even when the tapped slot is already empty,
														// copying the empty texture into the first free
														// locker slot.
														IntroducirEnArmario (objectosInventario [j].renderer.material.mainTexture);
														objectosInventario [j].renderer.material.mainTexture = vacio;
														sonidoBto.audio.Play ();
												}
										}
								}
								if (touch.phase == TouchPhase.Ended && touch.phase != TouchPhase.Began) {
										ResetPosBotonoesEquipo ();	
								}
						}
				}
				 
				public virtual void  IntroducirEnArmario (Texture textura)
				{
						// Same first-free-slot search as IntroducirEnIventario, stopping at the
						// locker array end.
						var x = 0;
						var flag = 1;
						while (x < objectosArmario.Length) {
				
								if (objectosArmario [x].renderer.material.mainTexture.name == "Vacio") {
										objectosArmario [x].renderer.material.mainTexture = textura;
										flag = 0;
								}
								x++;
								if (flag == 0)
										break;
						}
				}
				 
				/// <summary>
				/// Returns true when no slot holds a texture named "Vacio"; a missing texture
				/// counts as occupied. An empty array returns true.
				/// </summary>
				public virtual bool  Estalleno (GameObject[] objecto)
				{
						var cont = 0;
						for (var i = 0; i < objecto.Length; i ++) {
			
								var textura = objecto [i].renderer.material.mainTexture;
								// The null check keeps a slot with no texture from throwing on
								// .name.
								if (textura == null || textura.name != "Vacio") {cont++;}
				
				
						}
						if (objecto.Length == cont) {
								return true;
						} else {
								return false;
						}
				}
				 
				public virtual void  ResetPosBotonoesArmero ()
				{
						// Loops over the locker slot count, so botonesArmeros must be at least
						// that long.
						for (var j = 0; j < objectosArmario.Length; j ++) {
								// aumento en x y z
								var orgX = 0.226f;
								var scaleP = botonesArmeros [j].transform.localScale;
								// asigna valor de posicion inicia a cada boton
								scaleP.x = orgX;
								botonesArmeros [j].transform.localScale = scaleP;
								orgX = 0.226f;
								scaleP = botonesArmeros [j].transform.localScale;
								scaleP.x = orgX;
								botonesArmeros [j].transform.localScale = scaleP;
								var orgZ = 0.161f;
								scaleP = botonesArmeros [j].transform.localScale;
								scaleP.z = orgZ;
								botonesArmeros [j].transform.localScale = scaleP;
								orgZ = 0.161f;
								scaleP = botonesArmeros [j].transform.localScale;
								scaleP.z = orgZ;
								botonesArmeros [j].transform.localScale = scaleP;
						}
				}
				 
				public virtual void  ResetPosBotonoesEquipo ()
				{
						for (var j = 0; j < objectosInventario.Length; j ++) {
								// ASIGNO AUMENTO
								var orgX = 0.232f;
								var scaleP = botonesEquipos [j].transform.localScale;
								// ASIGNA VALOR INICIAL
								scaleP.x = orgX;
								botonesEquipos [j].transform.localScale = scaleP;
								orgX = 0.232f;
								scaleP = botonesEquipos [j].transform.localScale;
								scaleP.x = orgX;
								botonesEquipos [j].transform.localScale = scaleP;
								var orgZ = 0.326f;
								scaleP = botonesEquipos [j].transform.localScale;
								scaleP.z = orgZ;
								botonesEquipos [j].transform.localScale = scaleP;
								orgZ = 0.326f;
								scaleP = botonesEquipos [j].transform.localScale;
								scaleP.z = orgZ;
								botonesEquipos [j].transform.localScale = scaleP;
						}
				}
				 
				public virtual void  SincronizarArmeroConVenta ()
				{
						// Copies by index, so objetosVenta needs at least as many entries as the
						// locker.
						for (var j = 0; j < objectosArmario.Length; j++) {//sincronizar lo de armero a ventas
								objetosVenta [j].renderer.material.mainTexture = objectosArmario [j].renderer.material.mainTexture;
						}
				}
				 
				public virtual void  Update ()
				{
						// Transfers run only while CollArmero.enCollArmero is true; both
						// directions are checked in the same frame.
						var pasar = true;
						//si se activa la colision con el armero
						if (CollArmero.enCollArmero == pasar) {
								// activo la posibilidad de pasar los objetos de uno a otro
								PasarDelArmarioAlInventario ();
								// Runs after the locker-to-inventory pass, so a slot just filled
								// by that pass can be tapped back in the same frame if the ray
								// hits it.
								PasarDelInventarioAlArmario ();
						}
				}
		}
