using UnityEngine;

/// <summary>
/// Holds the state of every hub door and its room. Only one door is handled at a time: opening any
/// door clears puedeAbrirPuerta, and only the closing of that door sets it again.
/// </summary>
[System.Serializable]
public class ScriptPuertas : MonoBehaviour 
{
		//Guardaremos los objetos de las puertas, ya que el Gameobject "puerta" cambiará según seleccionemos una puerta u otra
		public GameObject conjuntoPuertaHabitacionPersonaje;
		public GameObject conjuntoPuertaHabitacionTiendaArmas;
		public GameObject conjuntoPuertaHabitacionTiendaPociones;
		public GameObject conjuntoPuertaHabitacionTiendaAmpliables;
		public GameObject conjuntoPuertaHabitacionPuntosExperiencia;
		public GameObject conjuntoPuertaHabitacionPracticaTutorial;
		/// <summary>
		/// These are the leaves that rotate and play the animations. The conjunto objects above are
		/// only used as distance reference points.
		/// </summary>
		public GameObject puertaHabitacionPersonaje;
		public GameObject puertaHabitacionTiendaArmas;
		public GameObject puertaHabitacionTiendaPociones;
		public GameObject puertaHabitacionTiendaAmpliables;
		public GameObject puertaHabitacionPuntosExperiencia;
		public GameObject puertaHabitacionPracticaTutorial;
		/// <summary>
		/// This is the door last opened. The closing code rotates this object, but compares it with
		/// the starting rotation of the door whose cerrando flag is set. The two must stay the same
		/// door, which holds because only one door can be open at a time.
		/// </summary>
		public GameObject puerta;
		public AudioClip abrirPuerta;
		public AudioClip cerrarPuerta;
		/// <summary>
		/// Starts true in Start. It goes false as soon as a door opens and goes true again when
		/// that door's closing sound starts. This means a second door cannot open until the first
		/// one begins to close.
		/// </summary>
		private bool puedeAbrirPuerta;
		private bool puedeCerraPuerta;
		/// <summary>
		/// Makes the closing sound and the puedeAbrirPuerta reset happen once per closing. Without
		/// it they would repeat on every frame that the door is still turning.
		/// </summary>
		private bool puedeSonarCerrarPuerta;
		/// <summary>
		/// Set when the player walks away from the open door and cleared once the door reaches its
		/// starting rotation. Reopening the door before then also clears it, which cancels the
		/// swing.
		/// </summary>
		private bool cerrandoPuertaHabitacionPersonaje;
		private bool cerrandoPuertaHabitacionTiendaArmas;
		private bool cerrandoPuertaHabitacionTiendaPociones;
		private bool cerrandoPuertaHabitacionTiendaAmpliables;
		private bool cerrandoPuertaHabitacionPuntosExperiencia;
		private bool cerrandoPuertaHabitacionPracticaTutorial;
		
		public GameObject habitacionPersonaje;
		public GameObject habitacionTiendaArmas;
		public GameObject habitacionTiendaPociones;
		public GameObject habitacionTiendaAmpliables;
		public GameObject habitacionPuntosExperiencia;
		public GameObject habitacionPracticaTutorial;
		public GameObject pasillos;
		
		
		//Comprueban que si abrimos la puerta o la cerramos con el mando la puerta salga y entre a su posición
		private bool estaEnHabitacionPersonajeAPuerta;
		/// <summary>
		/// These flags mark that a door was opened and its closing cleanup has not run yet. The
		/// close check only arms a door whose flag is true.
		/// </summary>
		private bool estaEnHabitacionTiendaArmasAPuerta;
		private bool estaEnHabitacionTiendaPocionesAPuerta;
		private bool estaEnHabitacionTiendaAmpliablesAPuerta;
		private bool estaEnHabitacionPuntosExperienciaAPuerta;
		private bool estaEnHabitacionPracticaTutorialAPuerta;
		
		//Guardaremos la distancia desde diferente punto
		private float distanciaHabitacionPersonajeAPuerta;
		private float distanciaHabitacionTiendaArmasAPuerta;
		private float distanciaHabitacionTiendaPocionesAPuerta;
		private float distanciaHabitacionTiendaAmpliablesAPuerta;
		private float distanciaHabitacionPuntosExperienciaAPuerta;
		private float distanciaHabitacionPracticaTutorialAPuerta;
		
		/// <summary>
		/// This is passed as the maximum step of Quaternion.RotateTowards times Time.deltaTime, so
		/// it acts as degrees per second, not as a duration. For example, 180 closes a 90 degree
		/// swing in 0.5 s. A value of 0 or less never brings the door back.
		/// </summary>
		public float tiempoCerrarPuerta;//Escojemos cuanto tiempo queremos que tarde en cerrar y abrir las puertas
		
		/// <summary>
		/// The open test uses strict less-than. At exactly this distance the door does not open.
		/// </summary>
		public float distanciaMinimaAbriPuerta;//escojemos la distancia mínima que nos piden entre el punto B y el punto A ("B" es SeltanixPersonaje y "A" la puerta)
		/// <summary>
		/// The close test uses strict greater-than. While the player is between this value and
		/// distanciaMinimaAbriPuerta, the door neither opens nor starts closing. Keep this value at
		/// least as large as the open distance, so that no spot both opens and closes the door.
		/// </summary>
		public float distanciaMinimaCerraPuerta;
		
		//Guardaremos la rotación inicial de cada puerta
		private Quaternion rotacionInicialPuertaHabitacionPersonaje;
		/// <summary>
		/// These are captured in Start and used as the closed pose. Each door must be closed in the
		/// scene when Start runs, or it will close back to whatever pose it had then.
		/// </summary>
		private Quaternion rotacionInicialPuertaHabitacionTiendaPociones;
		private Quaternion rotacionInicialPuertaHabitacionTiendaArmas;
		private Quaternion rotacionInicialPuertaHabitacionTiendaAmpliables;
		private Quaternion rotacionInicialPuertaHabitacionPuntosExperiencia;
		private Quaternion rotacionInicialPuertaHabitacionPracticaTutorial;
		
		
		//Cortina que se abre al entrar en la habitación de "Personajes"
		public ClothRenderer Cortina_Tela_1;
		public ClothRenderer Cortina_Tela_2;
		
		//Cubo que se abres abre al entrar en la habitación de "Personajes"
		public MeshRenderer CuboFisica1;
		public MeshRenderer CuboFisica2;
		
		//Arco Enorme que aparece al entrar en la habitación de "Personajes"
		public MeshRenderer arcosHabitacionPersonaje;
		
		//Arco que aparece al entrar en la habitación de Práctica
		public MeshRenderer arcosHabitacionPractiva;
		
		//Composición de Escaleras y Bordillo que aparece al entrar en la habitación de "Puntos de Experiencia"
		public MeshRenderer escalerasHabitacionPuntosExperiencia;
		public MeshRenderer bordilloHabitacionPuntosExperiencia;
		
		public MeshRenderer escalerasPasillos;
		public MeshRenderer arcosPasillos;
		
		/// <summary>
		/// Assumes that all six door leaves are assigned. A missing one throws here, and then no
		/// starting rotation after it gets recorded.
		/// </summary>
		public void Start() 
		{
				puedeAbrirPuerta = true;
				puedeCerraPuerta = false;
				// These are world rotations. If a door's parent moves or turns later, the saved
				// pose no longer matches the closed door.
				rotacionInicialPuertaHabitacionPersonaje = puertaHabitacionPersonaje.transform.rotation;
				rotacionInicialPuertaHabitacionTiendaPociones = puertaHabitacionTiendaPociones.transform.rotation;
				rotacionInicialPuertaHabitacionTiendaArmas = puertaHabitacionTiendaArmas.transform.rotation;
				rotacionInicialPuertaHabitacionTiendaAmpliables = puertaHabitacionTiendaAmpliables.transform.rotation;
				rotacionInicialPuertaHabitacionPuntosExperiencia = puertaHabitacionPuntosExperiencia.transform.rotation;
				rotacionInicialPuertaHabitacionPracticaTutorial = puertaHabitacionPracticaTutorial.transform.rotation;
		}
		
		//Código clavado o molde para abrir la puerta
		public void QueHabitacionActivamosDesdePasillos()
		{
				
				// This is always true, so the comparisons below are the same as testing
				// puedeAbrirPuerta alone.
				//PRIMER IF ABRIR PUERTA DE HABITACIÓN DE SELTANIX
				if (distanciaHabitacionPersonajeAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true)
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPersonaje;
						
						//Abrimos la puerta
						puertaHabitacionPersonaje.animation.Play("Abrir Puerta Desde Pasillos");
						
						//Activamos la habitación de "Seltanix "
						habitacionPersonaje.SetActive(true);
						
						//Aparecen los objetos al abrir la puerta
						(Cortina_Tela_1.renderer).enabled = true;
						(Cortina_Tela_2.renderer).enabled = true;
						(CuboFisica1.renderer).enabled = true;
						(arcosHabitacionPersonaje.renderer).enabled = true;
						
						//Activar Todo Lo Necesario Del ArmeroConsulta para su función correcta entre las distintas escenas
						menuArmero.ActivarDescativarSlotArmaLigeraArmero("Activar");
						
						// The weapon slots and menus behind this door are switched on together
						// here and switched off together in the closing cleanup. Any new item
						// added here needs the matching call there.
						menuArmero.ActivarDescativarSlotArmaSemiPesadasArmero("Activar");
						
						menuArmero.ActivarDescativarSlotArmaPesadasArmero("Activar");
						
						CollCama.ActivarCamasSegunAmpliables();
						
						CollEstanteria.ActivarEstanteriaSegunAmpliables();
						
						menuArmero.menuArmasLigerasArmero.SetActive(true);
						menuArmero.menuArmasSemiPesadasArmero.SetActive(true);
						menuArmero.menuArmasPesadasArmero.SetActive(true);
						
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPersonaje.audio.clip = abrirPuerta;
						puertaHabitacionPersonaje.audio.Play();
						
						// These lines arm the closing path and block other doors. They leave
						// cerrando false, so that coming back to a door that is still closing
						// reopens it instead of continuing the swing.
						estaEnHabitacionPersonajeAPuerta = true;
						cerrandoPuertaHabitacionPersonaje = false;
						// The door stays open while the player remains within the open distance.
						// This flag stops the open block from running again on every frame.
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				//SEGUNDO IF ABRIR PUERTA DE TIENDA DE ARMAS
				else if (distanciaHabitacionTiendaArmasAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaArmas;
						
						//Abrimos la puerta
						puertaHabitacionTiendaArmas.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Activamos la habitación de "Tienda de Armas"
						habitacionTiendaArmas.SetActive(true);
						
						//Aparecen los objetos al abrir la puerta
						(CuboFisica2.renderer).enabled = true;
						
						//Activar Todo Lo Necesario Del TiendaArmasConsulta para su función correcta entre las distintas escenas
						
						tiendaArmas.ActivarArmasSegunTipoMenuCompra("Ligeras");
						// Each weapon category gets its own call. Closing the door calls
						// DesactivarArmasSegunTipoMenuCompra with the same three strings.
						tiendaArmas.ActivarArmasSegunTipoMenuCompra("SemiPesadas");
						tiendaArmas.ActivarArmasSegunTipoMenuCompra("Pesadas");
						
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaArmas.audio.clip = abrirPuerta;
						puertaHabitacionTiendaArmas.audio.Play();
						
						estaEnHabitacionTiendaArmasAPuerta = true;
						cerrandoPuertaHabitacionTiendaArmas = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//TERCER IF ABRIR PUERTA DE TIENDA DE POCIONES
				else if (distanciaHabitacionTiendaPocionesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaPociones;
						
						//Abrimos la puerta
						puertaHabitacionTiendaPociones.animation.Play("Abrir Puerta Desde Pasillos");
						
						//Activamos la habitación de "Tienda de Pociones"
						habitacionTiendaPociones.SetActive(true);

						// Switched on from both sides of this door, but switched off only when
						// closing from the hallway.
						OperacionCompraPociones.ActivarDescativarObjectoCompra("Activar");
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaPociones.audio.clip = abrirPuerta;
						puertaHabitacionTiendaPociones.audio.Play();
						
						estaEnHabitacionTiendaPocionesAPuerta = true;
						cerrandoPuertaHabitacionTiendaPociones = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//CUARTO IF TIENDA DE AMPLIABLES
				else if (distanciaHabitacionTiendaAmpliablesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaAmpliables;
						
						//Abrimos la puerta
						puertaHabitacionTiendaAmpliables.animation.Play("Abrir Puerta Desde Pasillos");
						
						//Activamos la habitación de "Tienda de Ampliables"
						habitacionTiendaAmpliables.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaAmpliables.audio.clip = abrirPuerta;
						puertaHabitacionTiendaAmpliables.audio.Play();
						
						estaEnHabitacionTiendaAmpliablesAPuerta = true;
						cerrandoPuertaHabitacionTiendaAmpliables = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//QUINTO IF PUERTA DE PUNTOS DE EXPERIENCIA
				else if (distanciaHabitacionPuntosExperienciaAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPuntosExperiencia;
						
						//Abrimos la puerta
						puertaHabitacionPuntosExperiencia.animation.Play("Abrir Puerta Desde Pasillos");
						
						
						//Activamos la habitación de "Seltanix's Puntos de Experiencia"
						habitacionPuntosExperiencia.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPuntosExperiencia.audio.clip = abrirPuerta;
						puertaHabitacionPuntosExperiencia.audio.Play();
						
						//Aparecen los objetos al abrir la puerta
						(escalerasHabitacionPuntosExperiencia.renderer).enabled = true;
						(bordilloHabitacionPuntosExperiencia.renderer).enabled = true;

						estaEnHabitacionPuntosExperienciaAPuerta = true;
						cerrandoPuertaHabitacionPuntosExperiencia = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//SEXTO IF PUERTA DE PRACTICA
				else if (distanciaHabitacionPracticaTutorialAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPracticaTutorial;
						
						//Abrimos la puerta
						puertaHabitacionPracticaTutorial.animation.Play("Abrir Puerta Desde Pasillos");
						
						//Activamos la habitación de "Práctica"
						habitacionPracticaTutorial.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPracticaTutorial.audio.clip = abrirPuerta;
						puertaHabitacionPracticaTutorial.audio.Play();
						
						//Aparecen los objetos al abrir la puerta
						(arcosHabitacionPractiva.renderer).enabled = true;
						
						estaEnHabitacionPracticaTutorialAPuerta = true;
						cerrandoPuertaHabitacionPracticaTutorial = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
		}
		
		//Código clavado o molde para abrir la puerta
		public void QueHabitacionActivamosDesdeHabitacion()
		{
				
				// Always true, as in the hallway version.
				
				//PRIMER IF ABRIR PUERTA DE HABITACIÓN DE SELTANIX
				if (distanciaHabitacionPersonajeAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionPersonaje == true && puedeAbrirPuerta == true)
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPersonaje;
						
						//Abrimos la puerta
						puertaHabitacionPersonaje.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPersonaje.audio.clip = abrirPuerta;
						puertaHabitacionPersonaje.audio.Play();
						
						estaEnHabitacionPersonajeAPuerta = true;
						cerrandoPuertaHabitacionPersonaje = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				//SEGUNDO IF ABRIR PUERTA DE TIENDA DE ARMAS
				else if (distanciaHabitacionTiendaArmasAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaArmas == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaArmas;
						
						//Abrimos la puerta
						puertaHabitacionTiendaArmas.animation.Play("Abrir Puerta Desde Pasillos");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaArmas.audio.clip = abrirPuerta;
						puertaHabitacionTiendaArmas.audio.Play();
						
						estaEnHabitacionTiendaArmasAPuerta = true;
						cerrandoPuertaHabitacionTiendaArmas = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//TERCER IF ABRIR PUERTA DE TIENDA DE POCIONES
				else if (distanciaHabitacionTiendaPocionesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaPociones == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaPociones;
						
						//Abrimos la puerta
						puertaHabitacionTiendaPociones.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);

						// Runs when leaving the potion room as well, so the purchase objects stay
						// active after the room's cleanup has run.
						OperacionCompraPociones.ActivarDescativarObjectoCompra("Activar");
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaPociones.audio.clip = abrirPuerta;
						puertaHabitacionTiendaPociones.audio.Play();
						
						estaEnHabitacionTiendaPocionesAPuerta = true;
						cerrandoPuertaHabitacionTiendaPociones = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//CUARTO IF TIENDA DE AMPLIABLES
				else if (distanciaHabitacionTiendaAmpliablesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaAmpliables == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionTiendaAmpliables;
						
						//Abrimos la puerta
						puertaHabitacionTiendaAmpliables.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionTiendaAmpliables.audio.clip = abrirPuerta;
						puertaHabitacionTiendaAmpliables.audio.Play();
						
						estaEnHabitacionTiendaAmpliablesAPuerta = true;
						cerrandoPuertaHabitacionTiendaAmpliables = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//QUINTO IF PUERTA DE PUNTOS DE EXPERIENCIA
				else if (distanciaHabitacionPuntosExperienciaAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionExperiencia == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPuntosExperiencia;
						
						//Abrimos la puerta
						puertaHabitacionPuntosExperiencia.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPuntosExperiencia.audio.clip = abrirPuerta;
						puertaHabitacionPuntosExperiencia.audio.Play();
						
						estaEnHabitacionPuntosExperienciaAPuerta = true;
						cerrandoPuertaHabitacionPuntosExperiencia = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}
				
				//SEXTO IF PUERTA DE PRACTICA
				else if (distanciaHabitacionPracticaTutorialAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTutorial == true && puedeAbrirPuerta == true) 
				{
						//Cogemos la puerta
						puerta = puertaHabitacionPracticaTutorial;
						
						//Abrimos la puerta
						puertaHabitacionPracticaTutorial.animation.Play("Abrir Puerta Desde Habitacion");
						
						//Aparecen los objetos al abrir la puerta
						(escalerasPasillos.renderer).enabled = true;
						(arcosPasillos.renderer).enabled = true;
						
						//Activamos la habitación de "Pasillos"
						pasillos.SetActive(true);
						
						//Ponemos que el personaje ha abierto la puerta
						puertaHabitacionPracticaTutorial.audio.clip = abrirPuerta;
						puertaHabitacionPracticaTutorial.audio.Play();
						
						estaEnHabitacionPracticaTutorialAPuerta = true;
						cerrandoPuertaHabitacionPracticaTutorial = false;
						puedeAbrirPuerta = false;
						
						puedeSonarCerrarPuerta = true;
						puedeCerraPuerta = true;
				}	
		}
		
		//Gira la puerta indicada hacia su rotación inicial
		public void CerrarPuerta(GameObject puertaCorrespondiente, float tiempo, Quaternion rotacionInicial)
		{
				puertaCorrespondiente.transform.rotation = Quaternion.RotateTowards(puertaCorrespondiente.transform.rotation, rotacionInicial, tiempo * Time.deltaTime);;
		}
		
		//Código clavado o molde para Cerrar la puerta
		public void QueHabitacionDesactivamosDesdePasillos()
		{
				//PRIMER IF CERRAR PUERTA DE HABITACIÓN DE SELTANIX
				if (distanciaHabitacionPersonajeAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionPersonajeAPuerta == true)
				{
					cerrandoPuertaHabitacionPersonaje = true;
				}
				
				//SEGUNDO IF CERRAR PUERTA TIENDA DE ARMAS
				else if (distanciaHabitacionTiendaArmasAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionTiendaArmasAPuerta == true)
				{
						cerrandoPuertaHabitacionTiendaArmas = true;
				}
				
				//TERCER IF CERRAR PUERTA TIENDA DE POCIONES
				else if (distanciaHabitacionTiendaPocionesAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionTiendaPocionesAPuerta == true)
				{
						cerrandoPuertaHabitacionTiendaPociones = true;
				}
				
				//CUARTO IF CERRAR PUERTA TIENDA DE AMPLIABLES
				else if (distanciaHabitacionTiendaAmpliablesAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionTiendaAmpliablesAPuerta == true)
				{
						cerrandoPuertaHabitacionTiendaAmpliables = true;
				}
				
				//QUINTO IF CERRAR PUERTA HABITACIÓN PUNTOS DE EXPERIENCIA
				else if (distanciaHabitacionPuntosExperienciaAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionPuntosExperienciaAPuerta == true)
				{
						cerrandoPuertaHabitacionPuntosExperiencia = true;
				}
				
				//SEXTO IF PUERTA DE PRACTICA
				else if (distanciaHabitacionPracticaTutorialAPuerta > distanciaMinimaCerraPuerta && estaEnHabitacionPracticaTutorialAPuerta == true)
				{
						cerrandoPuertaHabitacionPracticaTutorial = true;
				}
		}		
		
		//Cosas que se hacen mientras el juego corre
		public void Update() 
		{
				//Calculamos la distancia Vector 3 entre la posición de el personaje y el punto de cada puerta
				distanciaHabitacionPersonajeAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionPersonaje.transform.position);
				distanciaHabitacionTiendaArmasAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionTiendaArmas.transform.position);
				distanciaHabitacionTiendaPocionesAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionTiendaPociones.transform.position);
				distanciaHabitacionTiendaAmpliablesAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionTiendaAmpliables.transform.position);
				distanciaHabitacionPuntosExperienciaAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionPuntosExperiencia.transform.position);
				distanciaHabitacionPracticaTutorialAPuerta = Vector3.Distance(SeltanixPersoanje.espinadorsalPersonaje.transform.position, conjuntoPuertaHabitacionPracticaTutorial.transform.position);
				//Si la distancia correspondiente es menor que "distanciaMinimaAbriPuerta"
				if (distanciaHabitacionPersonajeAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true || 
				    distanciaHabitacionTiendaArmasAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true ||
				    distanciaHabitacionTiendaPocionesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true ||
				    distanciaHabitacionTiendaAmpliablesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true ||
				    distanciaHabitacionPuntosExperienciaAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true ||
				    distanciaHabitacionPracticaTutorialAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enPasillos == true) 
				{
					QueHabitacionActivamosDesdePasillos();
					
				}
				else if (distanciaHabitacionPersonajeAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionPersonaje == true || 
				         distanciaHabitacionTiendaArmasAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaArmas == true ||
				         distanciaHabitacionTiendaPocionesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaPociones == true ||
				         distanciaHabitacionTiendaAmpliablesAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTiendaAmpliables == true ||
				         distanciaHabitacionPuntosExperienciaAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionExperiencia == true ||
				         distanciaHabitacionPracticaTutorialAPuerta < distanciaMinimaAbriPuerta && Jugabilidad.enHabitacionTutorial == true) 
				{
					QueHabitacionActivamosDesdeHabitacion();
					
				}
				else if (puedeCerraPuerta == true) QueHabitacionDesactivamosDesdePasillos();
				//SI quiero cerrar la puerta de la habitación de Seltanix y estoy fuera
				if (cerrandoPuertaHabitacionPersonaje == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionPersonaje)
						{
								// The first frame of the swing plays the closing sound and allows
								// doors to open again. A door can therefore be reopened while it
								// is still turning shut.
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionPersonaje.audio.clip = cerrarPuerta;
										puertaHabitacionPersonaje.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionPersonaje);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionPersonajeAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desaparecen los objetos cuando cierras la puerta
												(Cortina_Tela_1.renderer).enabled = false;
												(Cortina_Tela_2.renderer).enabled = false;
												(CuboFisica1.renderer).enabled = false;
												(arcosHabitacionPersonaje.renderer).enabled = false;
												
												//Desactivar Todo Lo Necesario Del ArmeroConsulta para su función correcta entre las distintas escenas
												menuArmero.ActivarDescativarSlotArmaLigeraArmero("Desactivar");
												
												menuArmero.ActivarDescativarSlotArmaSemiPesadasArmero("Desactivar");
												
												menuArmero.ActivarDescativarSlotArmaPesadasArmero("Desactivar");
						
												
												menuArmero.menuArmasLigerasArmero.SetActive(false);
												menuArmero.menuArmasSemiPesadasArmero.SetActive(false);
												menuArmero.menuArmasPesadasArmero.SetActive(false);
												
												//Desactivamos la habitación de "Seltanix"
												habitacionPersonaje.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										// Resetting these three flags ends this door's cycle. If
										// cerrando stayed set, this branch would keep winning the
										// chain and block every other door's closing.
										estaEnHabitacionPersonajeAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionPersonaje = false;
								}
						}
				}
				
				//SI quiero cerrar la puerta de la habitación de Tienda de Armas y estoy fuera
				else if (cerrandoPuertaHabitacionTiendaArmas == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionTiendaArmas)
						{
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionTiendaArmas.audio.clip = cerrarPuerta;
										puertaHabitacionTiendaArmas.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionTiendaArmas);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionTiendaArmasAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desaparecen los objetos cuando cierras la puerta
												(CuboFisica2.renderer).enabled = false;
												
												//Desactivar Todo Lo Necesario Del TiendaArmasConsulta para su función correcta entre las distintas escenas
												
												tiendaArmas.DesactivarArmasSegunTipoMenuCompra("Ligeras");
												tiendaArmas.DesactivarArmasSegunTipoMenuCompra("SemiPesadas");
												tiendaArmas.DesactivarArmasSegunTipoMenuCompra("Pesadas");
												
												//Desactivamos la habitación de "Tienda de Armas"
												habitacionTiendaArmas.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										estaEnHabitacionTiendaArmasAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionTiendaArmas = false;
								}
						}
				}
				
				//SI quiero cerrar la puerta de la habitación de Tienda de Pociones y estoy fuera
				else if (cerrandoPuertaHabitacionTiendaPociones == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionTiendaPociones)
						{
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionTiendaPociones.audio.clip = cerrarPuerta;
										puertaHabitacionTiendaPociones.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionTiendaPociones);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionTiendaPocionesAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desactivamos objetos de compra
												OperacionCompraPociones.ActivarDescativarObjectoCompra("Desactivar");
												
												//Desactivamos la habitación de "Tienda de Pociones"
												habitacionTiendaPociones.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										estaEnHabitacionTiendaPocionesAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionTiendaPociones = false;
								}
						}
				}
				
				//SI quiero cerrar la puerta de la habitación de Tienda de Ampliables y estoy fuera
				else if (cerrandoPuertaHabitacionTiendaAmpliables == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionTiendaAmpliables)
						{
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionTiendaAmpliables.audio.clip = cerrarPuerta;
										puertaHabitacionTiendaAmpliables.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionTiendaAmpliables);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionTiendaAmpliablesAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desactivamos la habitación de "Tienda de Ampliables"
												habitacionTiendaAmpliables.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										estaEnHabitacionTiendaAmpliablesAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionTiendaAmpliables = false;
								}
						}
				}
				
				//SI quiero cerrar la puerta de la habitación de Puntos de Experiencia y estoy fuera
				else if (cerrandoPuertaHabitacionPuntosExperiencia == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionPuntosExperiencia)
						{
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionPuntosExperiencia.audio.clip = cerrarPuerta;
										puertaHabitacionPuntosExperiencia.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionPuntosExperiencia);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionPuntosExperienciaAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasHabitacionPuntosExperiencia.renderer).enabled = false;
												(bordilloHabitacionPuntosExperiencia.renderer).enabled = false;
												
												//Desactivamos la habitación de "Puntos de Experiencia"
												habitacionPuntosExperiencia.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										estaEnHabitacionPuntosExperienciaAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionPuntosExperiencia = false;
								}
						}
				}
				
				//SI quiero cerrar la puerta de la habitación de Practica y estoy fuera
				else if (cerrandoPuertaHabitacionPracticaTutorial == true)
				{
						//Si la puerta aún no ha vuelto a su rotación inicial
						if (puerta.transform.rotation != rotacionInicialPuertaHabitacionPracticaTutorial)
						{
								if (puedeSonarCerrarPuerta == true)
								{
										puertaHabitacionPracticaTutorial.audio.clip = cerrarPuerta;
										puertaHabitacionPracticaTutorial.audio.Play();
										puedeAbrirPuerta = true;
										puedeSonarCerrarPuerta = false;
								}
								CerrarPuerta(puerta, tiempoCerrarPuerta, rotacionInicialPuertaHabitacionPracticaTutorial);
						}
						//Si la puerta ya está cerrada
						else{
								//Si has estado en la habitación a través de la puerta y la terminas de cerrar
								if (estaEnHabitacionPracticaTutorialAPuerta == true)
								{
										//Si venimos desde el pasillo
										if (Jugabilidad.enPasillos == true)
										{
												//Desaparecen los objetos cuando cierras la puerta
												(arcosHabitacionPractiva.renderer).enabled = false;
												
												//Desactivamos la habitación de "Práctica"
												habitacionPracticaTutorial.SetActive(false);
										}
										//Si venimos desde la habitación
										else
										{
												//Desaparecen los objetos cuando cierras la puerta
												(escalerasPasillos.renderer).enabled = false;
												(arcosPasillos.renderer).enabled = false;
												
												//Desactivamos la habitación de "Pasillos"
												pasillos.SetActive(false);
										}
										
										estaEnHabitacionPracticaTutorialAPuerta = false;
										puedeCerraPuerta = false;
										cerrandoPuertaHabitacionPracticaTutorial = false;
								}
						}
				}	
				
		}//CIERRE UPDATE
		
		/// <summary>
		/// Empty. Nothing in this file calls it.
		/// </summary>
		public void Main() {}
}
