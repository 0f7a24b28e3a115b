// T3 user accounts: the scene "Sesion Usuario" run by Conexion against the stand-in of the game's
// web server, started for each test on a free port.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CuentasTests : Juego
{
    /// <summary>
    /// Scene name used both to load the form and, after a failed login, to check that the player
    /// never left it.
    /// </summary>
    const string SesionUsuario = EscenasMenu.SesionUsuario;
    /// <summary>
    /// The server's stored data, kept by the test so it can seed accounts and saved games and read
    /// back what the form's requests wrote.
    /// </summary>
    readonly DatosServidor datos;
    /// <summary>
    /// The form's Conexion. It is set only by Abrir, so Abrir must run before any helper, and again
    /// after a scene change, since a new load holds a new Conexion.
    /// </summary>
    Conexion c;

    public CuentasTests()
    {
        // xUnit builds a new instance for each test, so every test gets its own server and empty
        // data.
        datos = IniciarServidor();
        // Fixes the language index before any scene loads; the recovery test expects this index
        // ("0") in the mail that is sent.
        SeleccionDeIdiomas.indiceIdioma = 0;
    }

    void Abrir()
    {
        Motor.Cargar(SesionUsuario);
        c = GameObject.Find("Conexion").GetComponent<Conexion>();
        // Lets the loaded form run for 2.5 simulated seconds before the first input.
        Motor.Segundos(2.5f);
    }

    /// <summary>
    /// True only if the control is interactable and no object from it up to the root is inactive.
    /// For example, an interactable button inside a hidden panel gives false, so the helpers fail
    /// on controls a player could not reach.
    /// </summary>
    static bool Activo(Selectable s)
    {
        for (Transform t = s.transform; t != null; t = t.parent) if (!t.gameObject.activeSelf) return false;
        return s.interactable;
    }

    // The player types into a field (its label shows the text): On Value Change runs at each
    // character, End Edit at the end; then the replies of the server come.
    void Escribir(InputField campo, string texto, string alCambiar, string alAcabar)
    {
        Assert.True(Activo(campo), campo.name);
        // Clearing first makes retyping a field replace its text, as at the second confirmation or
        // the corrected address, instead of appending to it.
        campo.text = "";
        foreach (char letra in texto)
        {
            campo.text += letra;
            // Sent once per character, as On Value Change would be; a null handler means the field
            // has none.
            if (alCambiar != null) Motor.Mensaje(c.gameObject, alCambiar);
        }
        if (alAcabar != null) Motor.Mensaje(c.gameObject, alAcabar);
        // Gives the server's replies a second to arrive before the test reads the form.
        Motor.Segundos(1);
    }

    void Pulsar(Selectable boton, string manejador)
    {
        Assert.True(Activo(boton), boton.name);
        Motor.Mensaje(c.gameObject, manejador);
        Motor.Segundos(1);
    }

    // Returns what the form said of the name.
    string EscribirNuevoUsuario(string nombre, string pass, string confirmar)
    {
        Escribir(c.inputFieldRUsuario, nombre, "CuandoCambiarTextFieldNombreUsuarioNuevo", "AcabaDeIntroducirNombreUsuario");
        // Read right after the name's End Edit, before the password fields can overwrite the
        // informative text.
        string aviso = c.textoInformativo.text;
        Escribir(c.inputFieldRPass, pass, "CuandoCambiarTextFieldPassNuevo", null);
        Escribir(c.inputFieldRConfirmarPass, confirmar, "CuandoCambiarTextFieldConfirmarPass", "AcabaDeIntroducirRepetirPass");
        return aviso;
    }

    void IniciarSesion(string nombre, string pass)
    {
        // The login tab is opened first; its user field has no handlers, and only the password's
        // End Edit is sent.
        Pulsar(c.pestanaIniciarSession.GetComponent<Button>(), "HaPulsadoEnPestanaSession");
        Escribir(c.inputFieldUsuario, nombre, null, null);
        Escribir(c.inputFieldPass, pass, null, "AcabaPassInicioSesion");
        Pulsar(c.botonIniciarSesion, "HaPulsadoEnBotonIniciarSesion");
    }

    // A saved game as the server keeps it: the 59 fields, each with its own value.
    static string[] Partida()
    {
        string[] p = new string[DatosServidor.Campos.Length];
        // Each field defaults to 100 plus its index, so a value read from the wrong index shows
        // up. For example, index 1 comes back as tamanoMaximoBolsaArmas 101 and index 6 as
        // tamanoMaximoBolsaObjetos 106.
        for (int i = 0; i < p.Length; i++) p[i] = (100 + i).ToString();
        // The list fields carry comma lists, and the asserts read their second items: "Hacha" as
        // armasEquipo1 and 45 as vidaArmasEquipo1. Index 0 comes back as tamanoMaximoArmasEquipo
        // 2.
        p[0] = "2"; p[3] = "Espada,Hacha"; p[4] = "80,45";
        p[5] = "2"; p[7] = "Pocion,Manzana"; p[8] = "1"; p[9] = "Pera";
        p[10] = "1"; p[11] = "Daga"; p[12] = "30";
        p[13] = "1"; p[14] = "Maza"; p[15] = "60";
        p[16] = "1"; p[17] = "Martillo"; p[18] = "90";
        // Fields 25 to 28 hold "true" or "false" because their type is Booleano, and they are read
        // back as strings.
        p[25] = "true"; p[26] = "false"; p[27] = "false"; p[28] = "true";
        return p;
    }

    [Fact]
    public void T3_alta_correo_e_inicio_de_sesion_llevan_al_menu_y_con_partida_guardada_a_tuneles()
    {
        Abrir();
        Assert.Equal("Usuario disponible.", EscribirNuevoUsuario("gladiador", "secreto1", "secreto1"));
        Pulsar(c.botonRegistrarUsuario, "HaPulsadoEnBotonRegistrarUsuario");
        // Checks that the server stored the pair the form sent, not only the success text.
        Assert.True(datos.Coinciden("gladiador", "secreto1"));
        Assert.Equal("Se ha Registrado Correctamente.", c.textoInformativo.text);

        Escribir(c.inputFieldAsignarCorreo, "gladiador@correo.com", null, "AcabaDeCorreoDeAsignacion");
        Escribir(c.inputFieldConfirmarAsignarCorreo, "gladiador@correo.com", "VerificarCoincidenCorreos", "AcabaIntroducirCorreos");
        Pulsar(c.botonAsignarCorreo, "HaPulsadoEnBotonAsignarCorreo");
        // The confirm button is looked up by name only after the assign button was pressed.
        Pulsar(GameObject.Find("Boton Si").GetComponent<Button>(), "HaPulsadoEnBotonSiAsignarCorreo");
        Assert.Equal("gladiador@correo.com", datos.Correo("gladiador"));

        // The login form comes filled in; with no saved game the login goes to the menu.
        Text informativo = c.textoInformativo;
        Pulsar(c.botonIniciarSesion, "HaPulsadoEnBotonIniciarSesion");
        // Fails if the Menu scene is never reached; the informative text was captured earlier
        // because the form's scene is left here.
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Menu"));
        Assert.Equal("Cargando...", informativo.text);
        Assert.Equal(datos.Codigo("gladiador"), PlayerPrefs.GetInt("cod_usuario"));

        // With a saved game on the server, the next login downloads it and goes to the hub.
        string[] partida = Partida();
        datos.Guardar(datos.Codigo("gladiador"), partida);
        // Reloads the form so that c refers to the new scene's Conexion.
        Abrir();
        IniciarSesion("gladiador", "secreto1");
        Assert.True(Motor.Hasta(() => Application.loadedLevelName == "Tuneles"));
        Assert.Equal(1, PlayerPrefs.GetInt("juego_iniciado"));
        Assert.Equal(datos.Codigo("gladiador"), PlayerPrefs.GetInt("cod_usuario"));
        Assert.Equal(2, PlayerPrefs.GetInt("tamanoMaximoArmasEquipo"));
        Assert.Equal(101f, PlayerPrefs.GetFloat("tamanoMaximoBolsaArmas"));
        Assert.Equal(102, PlayerPrefs.GetInt("armaSeleccionado"));
        Assert.Equal("Hacha", PlayerPrefs.GetString("armasEquipo1"));
        Assert.Equal(45, PlayerPrefs.GetInt("vidaArmasEquipo1"));
        Assert.Equal("Manzana", PlayerPrefs.GetString("objetosEquipo1"));
        Assert.Equal(106f, PlayerPrefs.GetFloat("tamanoMaximoBolsaObjetos"));
        Assert.Equal("Pera", PlayerPrefs.GetString("objetosEstanteria0"));
        Assert.Equal("Daga", PlayerPrefs.GetString("armasArmeroDeArmasLigeras0"));
        Assert.Equal(60, PlayerPrefs.GetInt("vidaArmasSemiPesadasArmero0"));
        Assert.Equal("Martillo", PlayerPrefs.GetString("armasArmeroDeArmasPesadas0"));
        // Fields 0 to 18 were checked above under their own keys. Every later field is compared
        // one to one, with integers turned back to strings, so "119" must equal the int 119 read
        // back.
        for (int i = 19; i < partida.Length; i++)
        {
            // Under the keys gestionarPartida reads ("numeroStockSlotEstaneriaMediana" as spelt there).
            string clave = i == 29 ? "numeroStockSlotEstaneriaMediana" : DatosServidor.Campos[i];
            string leido = DatosServidor.TipoDe(i) == DatosServidor.Tipo.Booleano ? PlayerPrefs.GetString(clave) : PlayerPrefs.GetInt(clave).ToString();
            Assert.True(partida[i] == leido, clave + ": " + leido);
        }
    }

    [Fact]
    public void Una_contrasena_equivocada_no_inicia_sesion_y_pone_los_campos_en_rojo()
    {
        datos.DarAlta("gladiador", "secreto1");
        Abrir();
        IniciarSesion("gladiador", "secreto2");
        // Extra time so that a late reply could still change the scene or store a code before the
        // asserts.
        Motor.Segundos(3);

        Assert.Equal("El usuario o contraseña no existen.", c.textoInformativo.text);
        Assert.Equal(Color.red, c.inputFieldUsuario.image.color);
        Assert.Equal(Color.red, c.inputFieldPass.image.color);
        Assert.Equal(SesionUsuario, Application.loadedLevelName);
        // PlayerPrefs.GetInt gives 0 for a missing key, so no user code was saved.
        Assert.Equal(0, PlayerPrefs.GetInt("cod_usuario"));
    }

    [Fact]
    public void Un_nombre_ya_tomado_no_se_registra_y_uno_corto_se_avisa_en_rojo()
    {
        // The name is already taken with another password; the last assert shows that the stored
        // password is unchanged.
        datos.DarAlta("gladiador", "otraPass");
        Abrir();
        // Under 6 characters: a warning and a red field, no look-up (Conexion doesn't hold the
        // Register button back for it once the passwords match).
        Escribir(c.inputFieldRUsuario, "glad", "CuandoCambiarTextFieldNombreUsuarioNuevo", "AcabaDeIntroducirNombreUsuario");
        // "glad" has 4 characters, under the 6 that the form requires.
        Assert.Equal("El Nombre Debe Tener Al Menos 6 Caracteres.", c.textoInformativo.text);
        Assert.Equal(Color.red, c.inputFieldRUsuario.image.color);

        Assert.Equal("El nombre del usuario que ha elegido ya existe", EscribirNuevoUsuario("gladiador", "secreto1", "secreto1"));
        Assert.Equal(Color.red, c.inputFieldRUsuario.image.color);
        Assert.False(Activo(c.botonRegistrarUsuario));
        Assert.True(datos.Coinciden("gladiador", "otraPass"));
    }

    [Fact]
    public void Contrasenas_o_correos_distintos_y_un_dominio_no_valido_se_rechazan()
    {
        Abrir();
        EscribirNuevoUsuario("gladiador", "secreto1", "secreto2");
        Assert.Equal("Las contraseñas no coinciden.", c.textoInformativo.text);
        Assert.Equal(Color.red, c.inputFieldRConfirmarPass.image.color);
        Assert.False(Activo(c.botonRegistrarUsuario));

        // Retyping a matching confirmation clears the mismatch, so registration can go ahead and
        // the mail part becomes reachable.
        Escribir(c.inputFieldRConfirmarPass, "secreto1", "CuandoCambiarTextFieldConfirmarPass", "AcabaDeIntroducirRepetirPass");
        Pulsar(c.botonRegistrarUsuario, "HaPulsadoEnBotonRegistrarUsuario");

        Escribir(c.inputFieldAsignarCorreo, "gladiador@correo", null, "AcabaDeCorreoDeAsignacion");
        Assert.Equal("El dominio no es valido @ dominio.com", c.textoInformativo.text);
        // After an address without a full domain, the confirm field stays unusable.
        Assert.False(Activo(c.inputFieldConfirmarAsignarCorreo));

        Escribir(c.inputFieldAsignarCorreo, "gladiador@correo.com", null, "AcabaDeCorreoDeAsignacion");
        Escribir(c.inputFieldConfirmarAsignarCorreo, "gladiador@correo.es", "VerificarCoincidenCorreos", "AcabaIntroducirCorreos");
        Assert.Equal("Las direcciones de correo no coinciden.", c.textoInformativo.text);
        Assert.Equal(Color.red, c.inputFieldConfirmarAsignarCorreo.image.color);
        Assert.False(Activo(c.botonAsignarCorreo));
        // No address was stored, since the assign button never became active.
        Assert.Null(datos.Correo("gladiador"));
    }

    [Fact]
    public void Recuperar_la_cuenta_pide_un_usuario_que_exista_y_envia_sus_datos_al_correo()
    {
        datos.DarAlta("gladiador", "secreto1");
        datos.AsignarCorreo("gladiador", "gladiador@correo.com");
        Abrir();
        Pulsar(c.pestanaIniciarSession.GetComponent<Button>(), "HaPulsadoEnPestanaSession");
        Pulsar(c.botonOlvidoCuenta, "HaPulsadoEnBotonOlvidoCuenta");

        Escribir(c.inputFieldNombreUsuRecuperar, "espartaco", null, "AcabaDeIntroducirNombreUsuarioRecuperar");
        // An unknown name keeps the send button inactive.
        Assert.Equal("El nombre del usuario que ha introducido no existe.", c.textoInformativo.text);
        Assert.False(Activo(c.botonEnviarDatosUsuario));

        Escribir(c.inputFieldNombreUsuRecuperar, "gladiador", null, "AcabaDeIntroducirNombreUsuarioRecuperar");
        Pulsar(c.botonEnviarDatosUsuario, "HaPulsadoEnBotonEnviarCorreoRecuperacionCuenta");
        Assert.Equal("Se ha enviado los datos de su cuenta a su correo.", c.textoInformativo.text);
        // Assert.Single shows that exactly one mail was sent: the unknown name sent none.
        CorreoRecuperacion correo = Assert.Single(datos.CorreosEnviados());
        Assert.Equal("gladiador@correo.com", correo.Correo);
        // Matches the language index 0 set in the constructor.
        Assert.Equal("0", correo.Idioma);
    }
}
