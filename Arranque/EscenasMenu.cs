// The engine's part of the account scene "Sesion Usuario", the 3D main menu "Menu" and the
// character choice "Seleccion de personaje": the objects their scripts look up and the inspector
// fields they read, as the scene files would. Art is blank placeholders.
using UnityEngine;
using UnityEngine.UI;

public static class EscenasMenu
{
    public const string SesionUsuario = "Sesion Usuario", Menu = "Menu", Seleccion = "Seleccion de personaje";
    /// <summary>The main camera's intro clip "Ojos Camara": its length and the events it fires at its end.</summary>
    public const float DuracionIntro = 10f;
    public static readonly string[] EventosIntro = { "CerrarFranjasNegras", "desactivarElementosIntro", "EnTitulo" };

    public static void Construir(string escena)
    {
        if (escena == SesionUsuario) ConstruirSesionUsuario();
        else if (escena == Menu) ConstruirMenu();
        else if (escena == Seleccion) ConstruirSeleccion();
    }

    // The camera's stops (aparicionMenu and accionesMenu ease it there); each face or board sits in
    // front of its stop.
    static readonly Quaternion giroCaras = Quaternion.Euler(5.377116f, 152.203f, 0f);
    static readonly Vector3 paradaNuevoJuego = new Vector3(-130.02f, 15.76f, -62f);
    static readonly Vector3 paradaQueEs = new Vector3(-130.02f, 15.26f, -62f);
    static readonly Vector3 paradaOpciones = new Vector3(-130.02f, 14.64f, -62f);
    static readonly Vector3 paradaSalir = new Vector3(-130.02f, 14.18f, -62f);
    static readonly Vector3 paradaPergamino = new Vector3(-119.307f, 13.65f, -70.074f);
    static readonly Quaternion giroPergamino = Quaternion.Euler(0, 54, 0);
    static readonly Vector3 paradaTablon = new Vector3(-129.294f, 13.601f, -75.15f);
    static readonly Quaternion giroTablon = Quaternion.Euler(0, 200.2f, 0);

    /// <summary>A 3D piece with a renderer; with a box and a body when a tap is to hit it.</summary>
    static GameObject Pieza(string nombre, GameObject padre = null, Vector3? donde = null, float lado = 0f)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.AddComponent<MeshRenderer>();
        go.AddComponent<Animation>();
        go.AddComponent<AudioSource>();
        if (donde.HasValue) go.transform.position = donde.Value;
        if (lado > 0)
        {
            Motor.Limites(go.AddComponent<BoxCollider>(), Vector3.zero, new Vector3(lado, lado, lado));
            go.AddComponent<Rigidbody>();
        }
        return go;
    }

    static Vector3 Delante(Vector3 parada, Quaternion giro, float distancia, float derecha = 0f)
    {
        return parada + giro * new Vector3(derecha, 0, distancia);
    }

    static void ConstruirMenu()
    {
        GameObject camara = Motor.Objeto("Main camera");
        camara.tag = "MainCamera";
        camara.transform.position = new Vector3(-60, 30, -20);
        camara.AddComponent<Camera>();
        camara.AddComponent<Animator>();
        camara.AddComponent<AudioSource>();
        Intro intro = camara.AddComponent<Intro>();
        aparicionMenu aparicion = camara.AddComponent<aparicionMenu>();
        accionesMenu acciones = camara.AddComponent<accionesMenu>();

        // The faces of the menu's roller, hidden until the spear has flown.
        GameObject menu = Motor.Objeto("Menu Principal");
        GameObject nuevo = Pieza("Cara Nuevo Juego", menu, Delante(paradaNuevoJuego, giroCaras, 3), 0.4f);
        GameObject queEs = Pieza("Cara Que Es", menu, Delante(paradaQueEs, giroCaras, 3), 0.4f);
        GameObject opciones = Pieza("Cara Opciones", menu, Delante(paradaOpciones, giroCaras, 3), 0.4f);
        GameObject salir = Pieza("Cara Salir", menu, Delante(paradaSalir, giroCaras, 3), 0.4f);
        menu.SetActive(false);

        // The coliseum, whose main door the faces hang on, one below the other by three links: its
        // clip, played when a game starts, fires libreriaCol's events (the pieces swing free, the
        // door's dust rises). The dust is a prefab that its own clip removes (gd).
        GameObject prefabs = Motor.Objeto("Prefabs");
        prefabs.SetActive(false);
        GameObject polvo = Pieza("Polvo Puerta Principal Coliseo 2", prefabs);
        polvo.AddComponent<gd>();
        libreriaCol coliseo = Pieza("Coliseo").AddComponent<libreriaCol>();
        coliseo.menuPrincipal = menu;
        coliseo.camaraPrincipal = camara;
        coliseo.particulaPolvoPuerta = polvo;
        coliseo.puntoInstanciaPolvoPuerta = Motor.Objeto("Punto Polvo Puerta", coliseo.gameObject).transform;
        coliseo.puntoInstanciaPolvoPuerta.position = Delante(paradaSalir, giroCaras, 3) - new Vector3(0, 1, 0);
        coliseo.angularDrag = 5;
        coliseo.cara1 = nuevo.rigidbody;
        coliseo.cara2 = queEs.rigidbody;
        coliseo.cara3 = opciones.rigidbody;
        coliseo.cara4 = salir.rigidbody;
        coliseo.eslabon1 = Eslabon("Eslabon 1", nuevo, queEs);
        coliseo.eslabon2 = Eslabon("Eslabon 2", queEs, opciones);
        coliseo.eslabon3 = Eslabon("Eslabon 3", opciones, salir);
        foreach (Rigidbody r in new[] { coliseo.cara1, coliseo.cara2, coliseo.cara3, coliseo.cara4 }) r.isKinematic = true;

        GameObject titulo = Escena.Objeto("Titulo");
        GameObject lanza = Escena.Objeto("Lanza");
        Motor.DuracionClip(lanza.animation, "Animacion Lanza", 4.5f);
        GameObject posicionTitulo = Motor.Objeto("Posicion Titulo");
        posicionTitulo.transform.position = new Vector3(-126, 16, -66);
        GameObject melodiaMenu = Escena.Objeto("Melodia Menu", null, false);

        intro.camaraPrincipal = camara.GetComponent<Camera>();
        intro.posicionTitulo = posicionTitulo.transform;
        intro.titulo = titulo.GetComponent<Image>();
        intro.menuOpciones = menu;
        intro.lanza = lanza;
        intro.melodiaMenu = melodiaMenu;
        Escena.Rellenar(intro);

        aparicion.caraNuevoJuego = nuevo;
        aparicion.caraTutorial = queEs;
        aparicion.caraOpciones = opciones;
        aparicion.caraSalir = salir;
        aparicion.camaraprincipal = camara;
        aparicion.camaraPrincipal = camara;
        aparicion.lanza = lanza;
        aparicion.titulo = titulo;
        aparicion.menuPrincipal = menu;
        aparicion.coliseo = coliseo.gameObject;
        Escena.Rellenar(aparicion);

        GameObject atras = Escena.Objeto("Boton Atras");
        atras.AddComponent<botonAtras>();
        acciones.pulsaAtras = atras.GetComponent<Button>();
        acciones.botonNuevoJuego = nuevo;
        acciones.botonQueEs = queEs;
        acciones.botonOpciones = opciones;
        acciones.botonSalir = salir;
        acciones.pergamino = Pieza("Pergamino", null, Delante(paradaPergamino, giroPergamino, 0.5f), 0.3f);
        acciones.letrasPergamino = Pieza("Letras Pergamino", null, new Vector3(-119.222f, 13.589f, -70.006f));
        // The letters lie flat against the scroll: a finger dragging up moves them up.
        acciones.letrasPergamino.transform.rotation = Quaternion.Euler(90, 0, 0);
        acciones.fuerzaDesplazamientoPergamino = 0.002f;
        acciones.suavidadMoverPergamnino = 0.1f;
        acciones.letrasTablon = Pieza("Letras tablon", null, Delante(paradaTablon, giroTablon, 2, -0.5f), 0.4f).GetComponent<Renderer>();
        acciones.cilindro = Pieza("Rodillo_Eje", null, Delante(paradaTablon, giroTablon, 2, 0.6f), 0.4f);
        acciones.velocidadRotacionRodillo = 1f;
        acciones.suavidadRotacionRodillo = 0.1f;
        acciones.caraAudio = Pieza("Cara Audio");
        acciones.caraIdioma = Pieza("Cara Idioma");
        acciones.itemsOpciones = new[] { Pieza("Opcion Audio").renderer, Pieza("Opcion Idioma").renderer, Pieza("Opcion Nula").renderer };
        acciones.valoresAudio = new[] { Motor.Recurso<Texture>("Sonido Si"), Motor.Recurso<Texture>("Sonido No") };
        acciones.valoresIdioma = new Texture[3];
        Escena.Rellenar(acciones);
    }

    /// <summary>A link of the chain between two faces, held still as they are.</summary>
    static Rigidbody Eslabon(string nombre, GameObject arriba, GameObject abajo)
    {
        Rigidbody r = Pieza(nombre, arriba.transform.parent.gameObject, (arriba.transform.position + abajo.transform.position) * 0.5f, 0.1f).rigidbody;
        r.isKinematic = true;
        return r;
    }

    static void ConstruirSeleccion()
    {
        Escena.Objetos("Cortina", "Melodia Seleccion de Personaje");
        GameObject go = Escena.Objeto("Seleccion Personajes");
        seleccionPersonajes seleccion = go.AddComponent<seleccionPersonajes>();
        seleccion.mecanico = Motor.Objeto("Mecanico Seleccion");
        seleccion.policia = Motor.Objeto("Policia Seleccion");
        seleccion.modelo = Motor.Objeto("Modelo Seleccion");
        seleccion.personajes = new[] { seleccion.mecanico, seleccion.policia, seleccion.modelo };
        seleccion.mostrar_nombre = Pieza("Nombre Personaje");
        seleccion.numeroPersonajeSeleccionado = Escena.Objeto("Numero Personaje").GetComponent<Text>();
        Escena.Rellenar(seleccion, 3);
        // The scene starts on the first character, with its name.
        seleccion.mostrar_nombre.renderer.material.mainTexture = seleccion.nombre_mecanico;
    }

    /// <summary>The account canvas with its four forms, the fields and buttons in them, and the
    /// object that carries Conexion (the buttons and fields are wired to its handlers).</summary>
    static void ConstruirSesionUsuario()
    {
        GameObject canvas = Escena.Objeto("Canvas Gestion Usuarios");
        Conexion c = Motor.Objeto("Conexion").AddComponent<Conexion>();
        c.canvasGetionUsuarios = canvas;
        c.cortina = Escena.Objeto("Cortina");
        c.menuRegistrarUsuario = Escena.Objeto("Menu Registrar Usuario", canvas);
        c.inputFieldRUsuario = Campo("Input Usuario R", c.menuRegistrarUsuario);
        c.inputFieldRPass = Campo("Input Pass R", c.menuRegistrarUsuario);
        c.inputFieldRConfirmarPass = Campo("Input Confirmar Pass R", c.menuRegistrarUsuario);
        c.botonRegistrarUsuario = Escena.Objeto("Boton Registrar", c.menuRegistrarUsuario).GetComponent<Button>();
        c.menuAsignarCorreo = Escena.Objeto("Menu Asignar Correo", canvas);
        c.inputFieldAsignarCorreo = Campo("Input Correo", c.menuAsignarCorreo);
        c.inputFieldConfirmarAsignarCorreo = Campo("Input Confirmar Correo", c.menuAsignarCorreo);
        c.botonAsignarCorreo = Escena.Objeto("Boton Asignar Correo", c.menuAsignarCorreo).GetComponent<Button>();
        c.menuAsignarConfirmarCorreo = Escena.Objeto("Menu Confirmar Correo", canvas);
        Escena.Objeto("Boton Si", c.menuAsignarConfirmarCorreo);
        c.menuIniciarSession = Escena.Objeto("Menu Iniciar Sesion", canvas);
        c.inputFieldUsuario = Campo("Input Usuario", c.menuIniciarSession);
        c.inputFieldPass = Campo("Input Pass", c.menuIniciarSession);
        c.botonIniciarSesion = Escena.Objeto("Boton Iniciar Sesion", c.menuIniciarSession).GetComponent<Button>();
        c.menuOlvidoCuenta = Escena.Objeto("Menu Olvido Cuenta", canvas);
        c.inputFieldNombreUsuRecuperar = Campo("Input Usuario Recuperar", c.menuOlvidoCuenta);
        c.botonEnviarDatosUsuario = Escena.Objeto("Boton Enviar", c.menuOlvidoCuenta).GetComponent<Button>();
        c.colorRojo = Color.red;
        c.colorVerde = Color.green;
        c.colorPestanaSessionActivada = Color.white;
        c.colorPestanaSessionDesactivada = Color.black;
        Escena.Rellenar(c);
    }

    static InputField Campo(string nombre, GameObject menu)
    {
        InputField campo = Escena.Objeto(nombre, menu).AddComponent<InputField>();
        campo.textComponent = Escena.Objeto("Text", campo.gameObject).GetComponent<Text>();
        return campo;
    }
}
