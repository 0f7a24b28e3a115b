/*
 * Runs the account screens of a Unity scene: registering a user, logging in, recovering an account
 * and attaching an email to a new account. UI event handlers switch menus, colour input fields and
 * set shared flags such as existeUsuario, coincidenPass and the estaEnMenu* trio; later handlers
 * read those flags to decide whether a button becomes interactable. Every server call is a
 * coroutine that builds a GET query from a base page, escaped values and the key, waits on WWW and
 * treats a body of exactly "1" as success. A successful login chains a saved-data check and, when
 * data exists, a download whose ';'-separated fields are parsed into PlayerPrefs before a scene
 * loads. Start opens the register tab, and Update runs the delayed one-time reveal and the skip
 * when a session flag is set.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using UI = UnityEngine.UI;

/// <summary>
/// Holds every reference to the account UI plus the flags shared between its handlers; the handlers
/// are public so UI events can call them, and the coroutines are started from them with
/// StartCoroutine_Auto.
/// </summary>
[Serializable]
public class Conexion : MonoBehaviour
{
    /// <summary>
    /// Base pages, one per server action: each coroutine appends "?" and its own parameters to the
    /// matching one, so none of them should carry a query string of its own.
    /// </summary>
    private string paginaDarDeAlta = "http://game-server.example/DarAltaUsuario.php";
    private string paginaRecuperarCuenta = "http://game-server.example/RecuperarCuenta.php";
    private string paginaIniciarSession = "http://game-server.example/InicioSesionUsuario.php";
    private string paginaComprobarDatosGuardados = "http://game-server.example/ComprobarDatosGuardados.php";
    private string paginaCargarDatosGuardados = "http://game-server.example/CogerDatosGuardadosUsuario.php";
    private string paginaComprobarDominioEmail = "http://game-server.example/ComprobarDominioEmail.php";
    private string paginaAsignarCorreo = "http://game-server.example/AsignarCorreoAUsuario.php";
    private string paginaComprobarExisteUsuario = "http://game-server.example/ComprobarSiExisteUsuario.php";
    private string seguridad = "YOUR_API_KEY";

    public GameObject canvasGetionUsuarios;
    public GameObject menuIniciarSession;
    public GameObject menuRegistrarUsuario;
    public GameObject menuOlvidoCuenta;
    public GameObject menuAsignarCorreo;
    public GameObject menuAsignarConfirmarCorreo;
    /// <summary>
    /// Its Animator plays "Fin Escena Cortina", and the caller then waits 2 seconds before loading
    /// a level so the animation can run first.
    /// </summary>
    public GameObject cortina;
    public bool iniciarSession;
    /// <summary>
    /// Written only by VerificarSiExiteUsuario from the server reply, and read by both the register
    /// and the recovery screens; its meaning flips with the menu (on register, true blocks the
    /// button; on recovery, true is needed to send), and it reflects whichever lookup ran last.
    /// </summary>
    public bool existeUsuario;
    /// <summary>
    /// Written by VerificarCoincidenPass (true or false) and by AcabaDeIntroducirRepetirPass (false
    /// only); together with !existeUsuario and two non-empty fields it gates the register button
    /// and HaPulsadoEnBotonRegistrarUsuario.
    /// </summary>
    public bool coincidenPass;
    /// <summary>
    /// Set by VerificarDireccionDeCorreo from a purely local format check; the server domain check
    /// in ComprobarDominioCorreo does not touch it.
    /// </summary>
    public bool formatoEmailCorrecto;
    /// <summary>
    /// These three flags are set together by every tab handler so that exactly one is true;
    /// VerificarSiExiteUsuario reads estaEnMenuOlvidoCuenta to pick which input field and which
    /// message a lookup result applies to.
    /// </summary>
    public bool estaEnMenuSession;
    public bool estaEnMenuNuevoUsuario;
    public bool estaEnMenuOlvidoCuenta;
    /// <summary>
    /// Starts true in Start and is cleared by the first Update, so the delayed menu reveal is
    /// scheduled once.
    /// </summary>
    public bool primeraVez;
    public bool resultado;
    /// <summary>
    /// The address Update checks when V is pressed; AcabaDeCorreoDeAsignacion declares a local with
    /// the same name and does not write this field.
    /// </summary>
    public string correoAVerificar;
    public bool cumpleMaximoCaracteresNombre;
    public bool cumpleMaximoCaracteresPass;
    public bool cumpleMaximoCaracteresConfirmarPass;
    /// <summary>
    /// Filled by DarDeAltaUsuario on success; AsignarCorreoUsuario sends this name to the server
    /// and, together with passUsuarioDadoDeAlta, copies both into the login fields.
    /// </summary>
    public string nombreUsuarioDadoDeAlta;
    public string passUsuarioDadoDeAlta;
    /// <summary>
    /// Switched off when most server requests end, on both the error and the success branches.
    /// </summary>
    public GameObject virus;
    public UI.Text textoSuperior;
    public UI.Text textoUsuario;
    public UI.Text textoPass;
    public UI.Text textoBotonIniciarSesion;
    public UI.Text textoBotonRegistrarUsuario;
    public UI.Text textoBotonEnviarDatosUsuario;
    public UI.Text textoBotonOlvidoCuenta;
    public UI.Text textoBotonRegistrarCorreo;
    public UI.InputField inputFieldUsuario;
    public UI.InputField inputFieldPass;
    public UI.Text textoNombreUsuarioRecuperar;
    public UI.Text textoInformativo;
    public UI.InputField inputFieldNombreUsuRecuperar;
    public UI.Text textoRUsuario;
    public UI.Text textoRPass;
    public UI.InputField inputFieldRUsuario;
    public UI.InputField inputFieldRPass;
    public UI.InputField inputFieldRConfirmarPass;
    public UI.Text textoImformativoAsignarCorreo;
    public UI.Text textoImformativoConfirmarAsignarCorreo;
    public UI.Text textoAsignarCorreo;
    public UI.InputField inputFieldAsignarCorreo;
    public UI.InputField inputFieldConfirmarAsignarCorreo;
    public UI.Button botonAsignarCorreo;
    public UI.Text placeholderUsuario;
    public UI.Text placeholderPass;
    public UI.Text placeholderRUsuario;
    public UI.Text placeholderRPass;
    public UI.Text placeholderRConfirmarPass;
    public UI.Text placeholderNombreUsuRecuperar;
    public UI.Text placeholderAsignarCorreo;
    public UI.Text placeholderConfirmarAsignarCorreo;
    public UI.Button botonIniciarSesion;
    public UI.Button botonOlvidoCuenta;
    public UI.Text pestanaIniciarSession;
    public UI.Text pestanaNuevoUsuario;
    public UI.Image fondoPestanaIniciarSesion;
    public UI.Image fondoPestanaNuevoUsuario;
    public UI.Button botonRegistrarUsuario;
    public UI.Button botonEnviarDatosUsuario;
    public UI.Button botonAtrasDatosUsuario;
    /// <summary>
    /// colorRojo and colorVerde mark an input as failing or passing a check; Color.white is used to
    /// return a field to neutral once a pair of inputs agrees.
    /// </summary>
    public Color colorRojo;
    public Color colorVerde;
    /// <summary>
    /// Tab label colours: the tab being shown gets colorPestanaSessionActivada and the other gets
    /// colorPestanaSessionDesactivada.
    /// </summary>
    public Color colorPestanaSessionActivada;
    public Color colorPestanaSessionDesactivada;
    /// <summary>
    /// Only CargarDatosGuardados writes this field; the other coroutines declare a local of the
    /// same name, so after a run it holds the last saved-data query.
    /// </summary>
    public string formulario;

    /// <summary>
    /// Fills every translatable label, button text and placeholder of the five menus by passing a
    /// key and SeleccionDeIdiomas.indiceIdioma to the matching LibreriaTextos getter. Start calls
    /// it once, and nothing here calls it again, so a later change of indiceIdioma shows up only if
    /// this is run again.
    /// </summary>
    public virtual void CargarIdimaElmentosMenusGestionUsuario()
    {
        textoBotonIniciarSesion.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Boton Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);
        textoBotonRegistrarUsuario.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Boton Registrar Usuario", SeleccionDeIdiomas.indiceIdioma);
        textoBotonEnviarDatosUsuario.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Boton Enviar Datos Usuario", SeleccionDeIdiomas.indiceIdioma);
        textoBotonOlvidoCuenta.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Boton Olvido Cuenta", SeleccionDeIdiomas.indiceIdioma);
        pestanaIniciarSession.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Pestana Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);
        pestanaNuevoUsuario.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Pestana Nuevo Usuario", SeleccionDeIdiomas.indiceIdioma);

        // The top text starts as "Nuevo Usuario" because Start opens the register tab first; the
        // tab handlers overwrite it later.
        textoSuperior.text = LibreriaTextos.DameTextosSuperiorIdioma("Nuevo Usuario", SeleccionDeIdiomas.indiceIdioma);

        textoRUsuario.text = LibreriaTextos.DameTextosElementosMenuNuevoUsuarioIdioma("textoRUsuario", SeleccionDeIdiomas.indiceIdioma);
        textoRPass.text = LibreriaTextos.DameTextosElementosMenuNuevoUsuarioIdioma("textoRPass", SeleccionDeIdiomas.indiceIdioma);
        placeholderRUsuario.text = LibreriaTextos.DameTextosElementosMenuNuevoUsuarioIdioma("placeholderRUsuario", SeleccionDeIdiomas.indiceIdioma);
        placeholderRPass.text = LibreriaTextos.DameTextosElementosMenuNuevoUsuarioIdioma("placeholderRPass", SeleccionDeIdiomas.indiceIdioma);
        placeholderRConfirmarPass.text = LibreriaTextos.DameTextosElementosMenuNuevoUsuarioIdioma("placeholderRConfirmarPass", SeleccionDeIdiomas.indiceIdioma);

        textoNombreUsuarioRecuperar.text = LibreriaTextos.DameTextosElementosMenuRecuperarCuentaIdioma("textoNombreUsuarioRecuperar", SeleccionDeIdiomas.indiceIdioma);
        placeholderNombreUsuRecuperar.text = LibreriaTextos.DameTextosElementosMenuRecuperarCuentaIdioma("placeholderNombreUsuRecuperar", SeleccionDeIdiomas.indiceIdioma);

        textoImformativoAsignarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("textoImformativoAsignarCorreo", SeleccionDeIdiomas.indiceIdioma);
        textoImformativoConfirmarAsignarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("textoImformativoConfirmarAsignarCorreo", SeleccionDeIdiomas.indiceIdioma);
        textoAsignarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("textoAsignarCorreo", SeleccionDeIdiomas.indiceIdioma);
        placeholderAsignarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("placeholderAsignarCorreo", SeleccionDeIdiomas.indiceIdioma);
        placeholderConfirmarAsignarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("placeholderConfirmarAsignarCorreo", SeleccionDeIdiomas.indiceIdioma);
        textoBotonRegistrarCorreo.text = LibreriaTextos.DameTextosElementosMenuAsignacionCorreoIdioma("textoBotonRegistrarCorreo", SeleccionDeIdiomas.indiceIdioma);

        textoUsuario.text = LibreriaTextos.DameTextosElementosMenuInicioSesionUsuarioIdioma("textoUsuario", SeleccionDeIdiomas.indiceIdioma);
        textoPass.text = LibreriaTextos.DameTextosElementosMenuInicioSesionUsuarioIdioma("textoPass", SeleccionDeIdiomas.indiceIdioma);
        placeholderUsuario.text = LibreriaTextos.DameTextosElementosMenuInicioSesionUsuarioIdioma("placeholderUsuario", SeleccionDeIdiomas.indiceIdioma);
        placeholderPass.text = LibreriaTextos.DameTextosElementosMenuInicioSesionUsuarioIdioma("placeholderPass", SeleccionDeIdiomas.indiceIdioma);
    }
    /// <summary>
    /// Removes only the ' ' character, wherever it appears, so "ana  lopez" becomes "analopez";
    /// tabs and other whitespace are kept.
    /// </summary>
    public virtual void QuitarEspaciosEnBlanco(UI.InputField nombre)
    {
        nombre.text = nombre.text.Replace(" ", string.Empty);
    }
    /// <summary>
    /// Switches to the login tab. The background images work the opposite way to the tabs: the
    /// background of the tab not being shown is the one turned on.
    /// </summary>
    public virtual void HaPulsadoEnPestanaSession()
    {
        menuIniciarSession.SetActive(true);
        menuRegistrarUsuario.SetActive(false);
        fondoPestanaNuevoUsuario.gameObject.SetActive(true);
        fondoPestanaIniciarSesion.gameObject.SetActive(false);
        pestanaIniciarSession.color = colorPestanaSessionActivada;
        pestanaNuevoUsuario.color = colorPestanaSessionDesactivada;

        textoSuperior.text = LibreriaTextos.DameTextosSuperiorIdioma("Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);

        // Uses the legacy Animation component on the button; the forgot-account button slides out
        // only while the login menu is showing.
        botonOlvidoCuenta.animation.Play("Desplegar Boton Olvido Pass");
        estaEnMenuSession = true;
        estaEnMenuNuevoUsuario = false;
        estaEnMenuOlvidoCuenta = false;
    }

    /// <summary>
    /// Also hides menuOlvidoCuenta, so coming here from the recovery screen does not leave that
    /// menu showing under the register form.
    /// </summary>
    public virtual void HaPulsadoEnPestanaNuevoUsuario()
    {
        menuIniciarSession.SetActive(false);
        menuOlvidoCuenta.SetActive(false);
        menuRegistrarUsuario.SetActive(true);
        fondoPestanaNuevoUsuario.gameObject.SetActive(false);
        fondoPestanaIniciarSesion.gameObject.SetActive(true);
        pestanaIniciarSession.color = colorPestanaSessionDesactivada;
        pestanaNuevoUsuario.color = colorPestanaSessionActivada;
        botonOlvidoCuenta.animation.Play("Recoger Boton Olvido Pass");

        textoSuperior.text = LibreriaTextos.DameTextosSuperiorIdioma("Nuevo Usuario", SeleccionDeIdiomas.indiceIdioma);
        // Puts back the login tab's label, because HaPulsadoEnBotonOlvidoCuenta renames that same
        // tab to "Pestana Olvido Cuenta".
        pestanaIniciarSession.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Pestana Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);

        estaEnMenuSession = false;
        estaEnMenuNuevoUsuario = true;
        estaEnMenuOlvidoCuenta = false;
    }

    /// <summary>
    /// Recovery has no tab of its own: it borrows the login tab, changing that tab's label and the
    /// top text, and tucks the forgot button away.
    /// </summary>
    public virtual void HaPulsadoEnBotonOlvidoCuenta()
    {
        menuIniciarSession.SetActive(false);
        menuOlvidoCuenta.SetActive(true);
        fondoPestanaNuevoUsuario.gameObject.SetActive(true);
        fondoPestanaIniciarSesion.gameObject.SetActive(false);
        botonOlvidoCuenta.animation.Play("Recoger Boton Olvido Pass");

        pestanaIniciarSession.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Pestana Olvido Cuenta", SeleccionDeIdiomas.indiceIdioma);
        textoSuperior.text = LibreriaTextos.DameTextosSuperiorIdioma("Olvido Cuenta", SeleccionDeIdiomas.indiceIdioma);

        estaEnMenuSession = false;
        estaEnMenuNuevoUsuario = false;
        estaEnMenuOlvidoCuenta = true;
    }

    /// <summary>
    /// Reverses HaPulsadoEnBotonOlvidoCuenta by showing the login menu again, restoring the login
    /// tab label and sliding the forgot button back out.
    /// </summary>
    public virtual void HaPulsadoEnBotonAtrasOlvidoCuenta()
    {
        menuIniciarSession.SetActive(true);
        menuOlvidoCuenta.SetActive(false);
        botonOlvidoCuenta.animation.Play("Desplegar Boton Olvido Pass");

        pestanaIniciarSession.text = LibreriaTextos.DameTextosElementosMenuSesionIdioma("Pestana Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);
        textoSuperior.text = LibreriaTextos.DameTextosSuperiorIdioma("Iniciar Sesion", SeleccionDeIdiomas.indiceIdioma);

        estaEnMenuSession = true;
        estaEnMenuNuevoUsuario = false;
        estaEnMenuOlvidoCuenta = false;
    }

    public virtual void HaPulsadoEnBotonRegistrarUsuario()
    {
        // Checks the same conditions that enable the button, so a click still does nothing if the
        // name became taken or the passwords stopped matching since the button was enabled.
        if (!existeUsuario && coincidenPass && inputFieldRUsuario.text != string.Empty && inputFieldRPass.text != string.Empty)
        {
            StartCoroutine_Auto(DarDeAltaUsuario(inputFieldRUsuario.text, inputFieldRPass.text));
        }
    }

    /// <summary>
    /// The email is assigned in two steps: this only swaps to the confirmation menu, and
    /// HaPulsadoEnBotonSiAsignarCorreo or HaPulsadoEnBotonNoAsignarCorreo then sends the email or
    /// goes back.
    /// </summary>
    public virtual void HaPulsadoEnBotonAsignarCorreo()
    {
        menuAsignarCorreo.SetActive(false);
        menuAsignarConfirmarCorreo.SetActive(true);
    }

    public virtual void HaPulsadoEnBotonSiAsignarCorreo()
    {
        // The user name comes from nombreUsuarioDadoDeAlta, stored when registration succeeded,
        // because the register fields were cleared at that point.
        StartCoroutine_Auto(AsignarCorreoUsuario(inputFieldAsignarCorreo.text, nombreUsuarioDadoDeAlta));
    }

    public virtual void HaPulsadoEnBotonNoAsignarCorreo()
    {
        menuAsignarCorreo.SetActive(true);
        menuAsignarConfirmarCorreo.SetActive(false);
    }

    public virtual void HaPulsadoEnBotonIniciarSesion()
    {
        // There is no guard here; the button only becomes interactable through
        // AcabaPassInicioSesion or AsignarCorreoUsuario, and both need the two login fields to be
        // filled.
        StartCoroutine_Auto(IniciarSesion(inputFieldUsuario.text, inputFieldPass.text));
    }

    public virtual void HaPulsadoEnBotonEnviarCorreoRecuperacionCuenta()
    {
        // existeUsuario must come from a successful lookup of this name on the recovery screen; an
        // empty field never sends.
        if (existeUsuario && inputFieldNombreUsuRecuperar.text != string.Empty)
        {
            StartCoroutine_Auto(EnviarCorreoRecuperarPass(inputFieldNombreUsuRecuperar.text, SeleccionDeIdiomas.indiceIdioma));
        }
    }

    /// <summary>
    /// Runs on each edit of the new-user name and checks only a minimum length of 6: "pepe" (4)
    /// turns red and shows the "Nombre Maximo" text, while "pepito" (6) turns green. The server
    /// lookup waits for AcabaDeIntroducirNombreUsuario.
    /// </summary>
    public virtual void CuandoCambiarTextFieldNombreUsuarioNuevo()
    {
        string tamNombre = inputFieldRUsuario.text;
        if (tamNombre.Length < 6)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Nombre Maximo", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            inputFieldRUsuario.image.color = colorRojo;
        }
        else
        {
            textoInformativo.text = string.Empty;
            inputFieldRUsuario.image.color = colorVerde;
        }
        // The register button is disabled on every edit, whatever the length, so it can come back
        // only through AcabaDeIntroducirRepetirPass or a fresh VerificarSiExiteUsuario result.
        botonRegistrarUsuario.interactable = false;
    }

    /// <summary>
    /// Same 6-character minimum for the password; below it the confirm field is locked, so a
    /// confirmation cannot be typed against a password that is too short.
    /// </summary>
    public virtual void CuandoCambiarTextFieldPassNuevo()
    {
        string tamPass = inputFieldRPass.text;
        if (tamPass.Length < 6)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Contraseña Maxima", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            botonRegistrarUsuario.interactable = false;
            inputFieldRPass.image.color = colorRojo;
            inputFieldRConfirmarPass.interactable = false;
        }
        else
        {
            textoInformativo.text = string.Empty;
            inputFieldRPass.image.color = colorVerde;
            inputFieldRConfirmarPass.interactable = true;
        }
    }

    /// <summary>
    /// A confirmation is compared only once it has at least 6 characters. With password "secreto",
    /// typing "secre" (5) compares nothing, while "secret" (6) runs VerificarCoincidenPass and
    /// turns red. An empty confirmation does nothing at all.
    /// </summary>
    public virtual void CuandoCambiarTextFieldConfirmarPass()
    {
        string tamCPass = inputFieldRConfirmarPass.text;
        if (inputFieldRConfirmarPass.text != string.Empty)
        {
            inputFieldRPass.image.color = colorVerde;
            if (tamCPass.Length >= 6)
            {
                textoInformativo.text = string.Empty;
                VerificarCoincidenPass();
            }
            // The button is disabled on each keystroke even when the passwords match; it is
            // enabled again in AcabaDeIntroducirRepetirPass when editing ends.
            botonRegistrarUsuario.interactable = false;
        }
    }
    /// <summary>
    /// Runs when editing of the new-user name ends. A short name is only flagged, and a long enough
    /// one is sent to the server to check whether it is taken.
    /// </summary>
    public virtual void AcabaDeIntroducirNombreUsuario()
    {
        string tamNombre = inputFieldRUsuario.text;
        if (inputFieldRUsuario.text != string.Empty)
        {
            if (tamNombre.Length < 6)
            {
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Nombre Maximo", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                inputFieldRUsuario.image.color = colorRojo;
            }
            else
            {
                // Passes the text of the field's display component rather than
                // inputFieldRUsuario.text.
                StartCoroutine_Auto(VerificarSiExiteUsuario(inputFieldRUsuario.textComponent.text));
            }
        }
    }

    public virtual void AcabaDeCorreoDeAsignacion()
    {
        // A local variable: the string goes straight to the server domain check and does not pass
        // through VerificarDireccionDeCorreo.
        string correoAVerificar = inputFieldAsignarCorreo.text;
        StartCoroutine_Auto(ComprobarDominioCorreo(correoAVerificar));
    }

    /// <summary>
    /// This only ever enables the button. It is disabled again only in Start and by a network error
    /// in IniciarSesion, so clearing a field afterwards leaves it clickable.
    /// </summary>
    public virtual void AcabaPassInicioSesion()
    {
        if (inputFieldUsuario.text != string.Empty && inputFieldPass.text != string.Empty)
        {
            botonIniciarSesion.interactable = true;
        }
    }

    public virtual void AcabaDeIntroducirNombreUsuarioRecuperar()
    {
        if (inputFieldNombreUsuRecuperar.text != string.Empty)
        {
            StartCoroutine_Auto(VerificarSiExiteUsuario(inputFieldNombreUsuRecuperar.textComponent.text));
        }
    }

    /// <summary>
    /// The three checks run in order. A mismatch first forces coincidenPass to false. A match does
    /// not set it true here, so it keeps the value from VerificarCoincidenPass during typing. The
    /// button is then enabled only if all conditions hold, and a match returns both fields to
    /// white.
    /// </summary>
    public virtual void AcabaDeIntroducirRepetirPass()
    {
        if (inputFieldRConfirmarPass.text != string.Empty && inputFieldRPass.text != inputFieldRConfirmarPass.text)
        {
            coincidenPass = false;
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Contraseñas No Coinciden", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            inputFieldRConfirmarPass.image.color = colorRojo;
        }
        if (!existeUsuario && coincidenPass && inputFieldRUsuario.text != string.Empty && inputFieldRPass.text != string.Empty)
        {
            botonRegistrarUsuario.interactable = true;
        }
        if (coincidenPass)
        {
            inputFieldRPass.image.color = Color.white;
            inputFieldRConfirmarPass.image.color = Color.white;
        }
    }

    /// <summary>
    /// Uses ordinal, case-sensitive string equality, so "Secreto" and "secreto" do not match.
    /// </summary>
    public virtual void VerificarCoincidenPass()
    {
        if (inputFieldRPass.text == inputFieldRConfirmarPass.text)
        {
            coincidenPass = true;
            inputFieldRConfirmarPass.image.color = colorVerde;
            textoInformativo.text = string.Empty;

        }
        else
        {
            coincidenPass = false;
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Contraseñas No Coinciden", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            inputFieldRConfirmarPass.image.color = colorRojo;
        }
    }

    /// <summary>
    /// Marks both email fields green when the two texts are exactly equal (case-sensitive) and red
    /// otherwise; two empty fields count as equal.
    /// </summary>
    public virtual void VerificarCoincidenCorreos()
    {

        if (inputFieldAsignarCorreo.text == inputFieldConfirmarAsignarCorreo.text)
        {
            inputFieldAsignarCorreo.image.color = colorVerde;
            inputFieldConfirmarAsignarCorreo.image.color = colorVerde;
            textoInformativo.text = string.Empty;

        }
        else
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Correos No Coinciden", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            inputFieldAsignarCorreo.image.color = colorRojo;
            inputFieldConfirmarAsignarCorreo.image.color = colorRojo;
        }
    }

    /// <summary>
    /// Runs when email entry ends. Equal texts, including two empty ones, clear the colours and
    /// enable the assign button. On a mismatch the button keeps whatever state it already had.
    /// </summary>
    public virtual void AcabaIntroducirCorreos()
    {
        if (inputFieldAsignarCorreo.text == inputFieldConfirmarAsignarCorreo.text)
        {
            inputFieldAsignarCorreo.image.color = Color.white;
            inputFieldConfirmarAsignarCorreo.image.color = Color.white;
            textoInformativo.text = string.Empty;
            botonAsignarCorreo.interactable = true;
        }
        else
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Correos No Coinciden", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            inputFieldAsignarCorreo.image.color = colorRojo;
            inputFieldConfirmarAsignarCorreo.image.color = colorRojo;
        }
    }

    public virtual void VerificarDireccionDeCorreo(string correo)
    {
        string[] arrayString = null;
        string[] arrayStringComprobar = null;
        // "@"[0] takes the char '@', so Split is called with a single separator character.
        arrayString = correo.Split("@"[0]);
        print(arrayString.Length);
        if (arrayString.Length == 2)//Computo que el correo es username@nombreCorreo
        {
            arrayStringComprobar = arrayString[1].Split("."[0]);
            if (arrayStringComprobar.Length >= 2)
            {
                if (arrayStringComprobar[arrayStringComprobar.Length - 1].Length == 0)
                {
                    formatoEmailCorrecto = false;//El email tiene un formato de correo incorrecto.
                    // These messages are fixed strings written directly, not looked up through
                    // LibreriaTextos like the other messages, and they have no pop animation.
                    textoInformativo.text = "El formato del correo no es correcto.";
                }
                else
                {
                    formatoEmailCorrecto = true;//El email tiene un formato de correo correcto.
                    textoInformativo.text = string.Empty;
                }

            }
            else
            {
                formatoEmailCorrecto = false;//El email tiene un formato de correo incorrecto.
                textoInformativo.text = "El formato del correo no es correcto, falta es/com.";
            }

        }
        else//Computo que no tiene @, o mas de uno.
        {
            formatoEmailCorrecto = false;//El email tiene un formato de correo incorrecto.
            textoInformativo.text = "El formato del correo no es correcto, falta @";
        }
    }

    /// <summary>
    /// Registers a user. Name and password are escaped into the query string. A transport error
    /// shows "No Internet" and disables the button. A body of exactly "1" stores the credentials,
    /// clears the form and opens the email-assignment menu; any other body, including "1" followed
    /// by a newline, counts as a rejection.
    /// </summary>
    public virtual IEnumerator DarDeAltaUsuario(string nombreUsuario, string pass)
    {
        string formulario = paginaDarDeAlta + "?" + "usuario=" + WWW.EscapeURL(nombreUsuario) + "&pass=" + WWW.EscapeURL(pass) + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        // Yielding the WWW object suspends the coroutine until the request completes or fails.
        yield return datos;
        if (datos.error != null)
        {
            print("Error: " + datos.error);
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            virus.SetActive(false);
            botonRegistrarUsuario.interactable = false;
        }
        else
        {
            if (datos.text == "1")//Se ha dado de alta el Usuario
            {
                // The credentials are saved before the fields are cleared further down;
                // AsignarCorreoUsuario needs them later to prefill the login form.
                nombreUsuarioDadoDeAlta = nombreUsuario;
                // Tucks the account panel away while the email-assignment menu opens.
                canvasGetionUsuarios.animation.Play("Recoger Pestana Gestion Usuarios");
                passUsuarioDadoDeAlta = pass;
                virus.SetActive(false);
                inputFieldRUsuario.text = string.Empty;
                inputFieldRPass.text = string.Empty;
                inputFieldRConfirmarPass.text = string.Empty;
                inputFieldRUsuario.image.color = Color.white;
                inputFieldRPass.image.color = Color.white;
                inputFieldRConfirmarPass.image.color = Color.white;
                menuRegistrarUsuario.SetActive(false);
                menuAsignarCorreo.SetActive(true);
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Usuario Registrado", SeleccionDeIdiomas.indiceIdioma);
            }
            else//No se ha dado de alta el usuario
            {
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Usuario No Registrado", SeleccionDeIdiomas.indiceIdioma);
            }
        }
    }

    public virtual IEnumerator EnviarCorreoRecuperarPass(string nombreUsuario, int indiceIdioma)
    {
        // The language index goes in as an integer alongside the escaped user name.
        string formulario = paginaRecuperarCuenta + "?" + "&nombreUsuario=" + WWW.EscapeURL(nombreUsuario) + "&idioma=" + indiceIdioma + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            print("Error: " + datos.error);
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            virus.SetActive(false);
        }
        else
        {
            // The body is not examined: any reply without a transport error shows the "Datos
            // Cuenta" message and clears the field.
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Datos Cuenta", SeleccionDeIdiomas.indiceIdioma);
            inputFieldNombreUsuRecuperar.text = string.Empty;
            virus.SetActive(false);
        }
	}


	
	/// <summary>
	/// Looks up whether a user name exists, and reads the answer by screen. On recovery, "exists"
	/// is good: the field flashes green for half a second and the send button is enabled. On
	/// register, "exists" is bad and the field turns red. On a transport error, existeUsuario keeps
	/// its earlier value.
	/// </summary>
	public virtual IEnumerator VerificarSiExiteUsuario(string nombreUsuario)
    {
        string formulario = paginaComprobarExisteUsuario + "?" + "usuario=" + WWW.EscapeURL(nombreUsuario) + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            print("Error: " + datos.error);
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
        }
        else
        {
            if (datos.text == "1")//Existe en la BD
            {
                existeUsuario = true;
                if (estaEnMenuOlvidoCuenta)
                {
                    textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Existe Usuario R", SeleccionDeIdiomas.indiceIdioma);
                    textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                    inputFieldNombreUsuRecuperar.image.color = colorVerde;
                    // Waits half a second before turning the field back to white and enabling
                    // send, so the green flash stays visible.
                    yield return new WaitForSeconds(0.5f);
                    inputFieldNombreUsuRecuperar.image.color = Color.white;
                    botonEnviarDatosUsuario.interactable = true;
                }
                else
                {
                    textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Existe Usuario", SeleccionDeIdiomas.indiceIdioma);
                    textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                    inputFieldRUsuario.image.color = colorRojo;
                }
            }
            else//No existe en la BD
            {
                existeUsuario = false;
                if (estaEnMenuOlvidoCuenta)
                {
                    inputFieldNombreUsuRecuperar.image.color = colorRojo;
                    textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Existe Usuario R", SeleccionDeIdiomas.indiceIdioma);
                    textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                }
                else
                {
                    inputFieldRUsuario.image.color = Color.white;
                    textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Existe Usuario", SeleccionDeIdiomas.indiceIdioma);
                    textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");

                    // Repeats the register gate so that a name confirmed as free enables the
                    // button if the passwords already match.
                    if (!existeUsuario && coincidenPass && inputFieldRUsuario.text != string.Empty && inputFieldRPass.text != string.Empty)
                    {
                        botonRegistrarUsuario.interactable = true;
                    }
                }


            }
        }
    }

    /// <summary>
    /// Asks the server whether the email's domain is valid; only a body of "1" unlocks the
    /// confirmation field, and any other body locks it again and marks the email red.
    /// </summary>
    public virtual IEnumerator ComprobarDominioCorreo(string correo)//Comprobar si existe el dominio
    {
        string formulario = paginaComprobarDominioEmail + "?" + "correo=" + WWW.EscapeURL(correo) + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
        }
        else
        {
            if (datos.text == "1")
            {

                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Dominio Valido", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                inputFieldAsignarCorreo.image.color = colorVerde;
                inputFieldConfirmarAsignarCorreo.interactable = true;

            }
            else
            {
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Dominio No Valido", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                inputFieldConfirmarAsignarCorreo.interactable = false;
                inputFieldAsignarCorreo.image.color = colorRojo;
            }
        }
    }

    /// <summary>
    /// Attaches the email to the user just registered. On "1" it resets the email form, fills the
    /// login fields with the stored credentials, switches the tab colours and backgrounds to login,
    /// slides the account panel back in and enables login, so the user can sign in with one click.
    /// </summary>
    public virtual IEnumerator AsignarCorreoUsuario(string correo, string nombreUsuario)
    {
        string formulario = paginaAsignarCorreo + "?" + "correo=" + WWW.EscapeURL(correo) + "&nombreUsuario=" + WWW.EscapeURL(nombreUsuario) + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            botonAsignarCorreo.interactable = false;
        }
        else
        {
            if (datos.text == "1")//Se le mete correctamente el correo al Usuario, es decir, se le vuelve a loguear
            {

                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Correo Registrado", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                inputFieldAsignarCorreo.text = string.Empty;
                botonAsignarCorreo.interactable = false;
                menuAsignarConfirmarCorreo.SetActive(false);
                inputFieldUsuario.text = nombreUsuarioDadoDeAlta;
                inputFieldPass.text = passUsuarioDadoDeAlta;
                menuAsignarConfirmarCorreo.SetActive(false);
                fondoPestanaNuevoUsuario.gameObject.SetActive(true);
                fondoPestanaIniciarSesion.gameObject.SetActive(false);
                pestanaIniciarSession.color = colorPestanaSessionActivada;
                pestanaNuevoUsuario.color = colorPestanaSessionDesactivada;
                botonOlvidoCuenta.animation.Play("Desplegar Boton Olvido Pass");

                canvasGetionUsuarios.animation.Play("Desplegar Pestana Gestion Usuarios");

                botonIniciarSesion.interactable = true;
                menuIniciarSession.SetActive(true);

            }
            else//No te ha metido bien el correo al usuario por X motivo
            {
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Correo No Registrado", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            }
        }
    }

    /// <summary>
    /// Logs in through three requests. First the credentials are checked. If they are correct, a
    /// second request returns "cod_usuario;hasData", such as "42;1". When hasData is "1",
    /// CargarDatosGuardados fills PlayerPrefs and the "Tuneles" scene loads; otherwise "Menu"
    /// loads. Wrong credentials turn both fields red.
    /// </summary>
    public virtual IEnumerator IniciarSesion(string usuario, string pass)
    {
        string formulario = paginaIniciarSession + "?" + "nombreUsuario=" + WWW.EscapeURL(usuario) + "&pass=" + WWW.EscapeURL(pass) + "&key=" + seguridad;
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            virus.SetActive(false);
            botonIniciarSesion.interactable = false;
        }
        else
        {
            if (datos.text == "1")//Los datos son correctos
            {
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Datos Correctos", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                inputFieldUsuario.image.color = colorVerde;
                inputFieldPass.image.color = colorVerde;
                // A half-second green flash before the saved-data request is sent.
                yield return new WaitForSeconds(0.5f);
                inputFieldUsuario.image.color = Color.white;
                inputFieldPass.image.color = Color.white;
                string formulario2 = paginaComprobarDatosGuardados + "?" + "nombreUsuario=" + WWW.EscapeURL(usuario) + "&key=" + seguridad;
                WWW datos2 = new WWW(formulario2);
                yield return datos2;
                // The reply is split on ';': field 0 is the user code and field 1 the saved-data
                // flag.
                string[] DatosComprobados = datos2.text.Split(";"[0]);
                if (datos2.error != null)
                {
                    textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
                    textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                    virus.SetActive(false);
                }
                else
                {
                    // int.Parse throws on a non-numeric first field, which ends the coroutine
                    // before any scene is loaded.
                    PlayerPrefs.SetInt("cod_usuario", int.Parse(DatosComprobados[0]));
                    if (DatosComprobados[1] == "1")//1 Existen datos en la BD
                    {
                        textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Datos Guardados", SeleccionDeIdiomas.indiceIdioma);
                        textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                        // Yielding on the nested coroutine waits until every saved value is
                        // written to PlayerPrefs before juego_iniciado is set and the scene
                        // changes.
                        yield return StartCoroutine_Auto(CargarDatosGuardados(usuario));
                        // juego_iniciado records whether saved data was loaded: it is 1 on this
                        // path and 0 on the "Menu" path.
                        PlayerPrefs.SetInt("juego_iniciado", 1);
                        virus.SetActive(false);
						((UnityEngine.Animator)cortina.GetComponent(typeof(UnityEngine.Animator))).Play("Fin Escena Cortina");
						// The 2-second wait lets "Fin Escena Cortina" play before the level is
						// replaced.
						yield return new WaitForSeconds(2);
						Application.LoadLevel("Tuneles");
                    }
                    else
                    {
                        textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Datos Guardados", SeleccionDeIdiomas.indiceIdioma);
                        textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                        virus.SetActive(false);
                        PlayerPrefs.SetInt("juego_iniciado", 0);
						((UnityEngine.Animator)cortina.GetComponent(typeof(UnityEngine.Animator))).Play("Fin Escena Cortina");
						yield return new WaitForSeconds(2);
						Application.LoadLevel("Menu");
                    }
                }
            }
            else//Los datos no son correctos
            {
                // The login button stays interactable, so the user can correct the fields and try
                // again.
                textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("Datos No Correctos", SeleccionDeIdiomas.indiceIdioma);
                textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
                virus.SetActive(false);
                inputFieldUsuario.image.color = colorRojo;
                inputFieldPass.image.color = colorRojo;
            }
        }
    }
    /// <summary>
    /// Downloads the whole saved game as one ';'-separated line and routes it by position. Fields
    /// 0–4 go to equipped weapons, 5–7 to equipped objects, 8–9 to the shelf, 10–12, 13–15 and
    /// 16–18 to the light, semi-heavy and heavy armoury, and 19–58 to the 40 character values.
    /// There must be at least 59 fields or indexing throws; extra fields are ignored.
    /// </summary>
    public virtual IEnumerator CargarDatosGuardados(string nombreUsuario)
    {

        // Always sends nombreVar=tamanoMaximoArmasEquipo, even though the reply is read as the
        // full record.
        formulario = paginaCargarDatosGuardados + "?" + "nombreUsuario=" + WWW.EscapeURL(nombreUsuario) + "&key=" + seguridad + "&nombreVar=" + "tamanoMaximoArmasEquipo";
        WWW datos = new WWW(formulario);
        yield return datos;
        if (datos.error != null)
        {
            textoInformativo.text = LibreriaTextos.DameTextosInformativosIdioma("No Internet", SeleccionDeIdiomas.indiceIdioma);
            textoInformativo.animation.Play("Pop Texto Informacion Inicio Sesion");
            virus.SetActive(false);
        }
        else
        {
            string[] datosGuardados = datos.text.Split(";"[0]);
            // List fields are split again on ','. For example "12,7" becomes ["12","7"] and is
            // written as two numbered keys.
            CargarDatosArmasEquipo(datosGuardados[0], datosGuardados[1], datosGuardados[2], datosGuardados[3].Split(","[0]), datosGuardados[4].Split(","[0]));
            CargarDatosObjetosEquipo(datosGuardados[5], datosGuardados[6], datosGuardados[7].Split(","[0]));
            CargarDatosObjetosEstanteria(datosGuardados[8], datosGuardados[9].Split(","[0]));
            CargarDatosArmasArmeroLigeras(datosGuardados[10], datosGuardados[11].Split(","[0]), datosGuardados[12].Split(","[0]));
            CargarDatosArmasArmeroSemiPesadas(datosGuardados[13], datosGuardados[14].Split(","[0]), datosGuardados[15].Split(","[0]));
            CargarDatosArmasArmeroPesadas(datosGuardados[16], datosGuardados[17].Split(","[0]), datosGuardados[18].Split(","[0]));
            // The positions must stay in the same order as the server output, because
            // CargarDatosElementosPersonaje matches its 40 parameters by position only.
            CargarDatosElementosPersonaje(datosGuardados[19], datosGuardados[20], datosGuardados[21], datosGuardados[22], datosGuardados[23], datosGuardados[24], datosGuardados[25], datosGuardados[26], datosGuardados[27], datosGuardados[28], datosGuardados[29], datosGuardados[30], datosGuardados[31], datosGuardados[32], datosGuardados[33], datosGuardados[34], datosGuardados[35], datosGuardados[36], datosGuardados[37], datosGuardados[38], datosGuardados[39], datosGuardados[40], datosGuardados[41], datosGuardados[42], datosGuardados[43], datosGuardados[44], datosGuardados[45], datosGuardados[46], datosGuardados[47], datosGuardados[48], datosGuardados[49], datosGuardados[50], datosGuardados[51], datosGuardados[52], datosGuardados[53], datosGuardados[54], datosGuardados[55], datosGuardados[56], datosGuardados[57], datosGuardados[58]);
        }
    }

    /// <summary>
    /// Opens the screen on the register tab, with every action button and the email-confirm field
    /// locked until a validation handler unlocks it.
    /// </summary>
    public virtual void Start()
    {
        estaEnMenuSession = false;
        estaEnMenuNuevoUsuario = true;
        estaEnMenuOlvidoCuenta = false;
        primeraVez = true;
        // The confirm-password field stays locked until CuandoCambiarTextFieldPassNuevo sees a
        // password of at least 6 characters.
        inputFieldRConfirmarPass.interactable = false;
        botonRegistrarUsuario.interactable = false;
        botonEnviarDatosUsuario.interactable = false;
        botonAsignarCorreo.interactable = false;
        botonIniciarSesion.interactable = false;
        inputFieldConfirmarAsignarCorreo.interactable = false;

        menuIniciarSession.SetActive(false);
        menuAsignarCorreo.SetActive(false);
        menuAsignarConfirmarCorreo.SetActive(false);
        menuOlvidoCuenta.SetActive(false);
        menuRegistrarUsuario.SetActive(true);
        fondoPestanaNuevoUsuario.gameObject.SetActive(false);
        fondoPestanaIniciarSesion.gameObject.SetActive(true);
        pestanaIniciarSession.color = colorPestanaSessionDesactivada;
        pestanaNuevoUsuario.color = colorPestanaSessionActivada;
        // Labels are loaded after the tab state is set, so the register tab's top text from
        // CargarIdimaElmentosMenusGestionUsuario matches the tab being shown.
        CargarIdimaElmentosMenusGestionUsuario();
        botonOlvidoCuenta.animation.Play("Recoger Boton Olvido Pass");

    }

    /// <summary>
    /// Waits the given number of seconds, then plays the account panel's reveal animation; Update
    /// starts it with 2.
    /// </summary>
    public virtual IEnumerator EsperarAMostrarMenuGestionUsuario(float segundos)
    {
        yield return new WaitForSeconds(segundos);
        canvasGetionUsuarios.animation.Play("Desplegar Menu Inicio Sesion");
    }

    /// <summary>
    /// Bypasses the account screens entirely: it plays the curtain, waits 2 seconds and loads
    /// "Tuneles".
    /// </summary>
    public virtual IEnumerator SaltarMenuGestionUsuarios()
    {

		((UnityEngine.Animator)cortina.GetComponent(typeof(UnityEngine.Animator))).Play("Fin Escena Cortina");
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Tuneles");
    }

    public virtual void Update()
    {
        // Pressing V checks the format of the correoAVerificar field, whatever screen is showing.
        if (Input.GetKeyDown(KeyCode.V))
        {
            print("Entra en pulsa a");
            VerificarDireccionDeCorreo(correoAVerificar);
        }

		if (primeraVez == true)
		{
			// The flag is cleared right after the coroutine starts, so the reveal is scheduled
			// once.
			StartCoroutine_Auto(EsperarAMostrarMenuGestionUsuario(2));
			primeraVez = false;
		}

		// A stored SesionIniciada of 1 sends the player straight to "Tuneles" without logging in.
		if (PlayerPrefs.GetInt("SesionIniciada") == 1)
		{
			StartCoroutine_Auto(SaltarMenuGestionUsuarios());
		}
    }

    /// <summary>
    /// Writes the equipped-weapon limits and the selected weapon, then one key per weapon and its
    /// life value, both using the same index. The life list needs at least as many entries as the
    /// weapon list. A field that is empty splits to [""], so int.Parse throws on its life value.
    /// </summary>
    public virtual void CargarDatosArmasEquipo(string tamanoMaximoArmasEquipo, string tamanoMaximoBolsaArmas, string armaSeleccionado, string[] armasEquipo, string[] vidaArmasEquipo)
    {
        PlayerPrefs.SetInt("tamanoMaximoArmasEquipo", int.Parse(tamanoMaximoArmasEquipo));
        // The parsed integer is stored with SetFloat, so this key has to be read back with
        // GetFloat.
        PlayerPrefs.SetFloat("tamanoMaximoBolsaArmas", int.Parse(tamanoMaximoBolsaArmas));
        PlayerPrefs.SetInt("armaSeleccionado", int.Parse(armaSeleccionado));

        // Only indices 0 to Length-1 are written; a key left from an earlier, longer list keeps
        // its old value.
        for (int i = 0; i < armasEquipo.Length; i++)
        {
            PlayerPrefs.SetString("armasEquipo" + i, armasEquipo[i]);
            PlayerPrefs.SetInt("vidaArmasEquipo" + i, int.Parse(vidaArmasEquipo[i])); ;
        }

    }

    /// <summary>
    /// Same pattern for equipped objects: two limits (the bag one again stored as a float) and one
    /// string key per object, named objetosEquipo plus the index.
    /// </summary>
    public virtual void CargarDatosObjetosEquipo(string tamanoMaximoObjetosEquipo, string tamanoMaximoBolsaObjetos, string[] objetosEquipo)
    {
        PlayerPrefs.SetInt("tamanoMaximoObjetosEquipo", int.Parse(tamanoMaximoObjetosEquipo));
        PlayerPrefs.SetFloat("tamanoMaximoBolsaObjetos", int.Parse(tamanoMaximoBolsaObjetos));
        for (int i = 0; i < objetosEquipo.Length; i++)
        {
            PlayerPrefs.SetString("objetosEquipo" + i, objetosEquipo[i]);

        }
    }

    /// <summary>
    /// Writes the shelf limit and one string key per shelf object, named objetosEstanteria plus the
    /// index.
    /// </summary>
    public virtual void CargarDatosObjetosEstanteria(string tamanoMaximoObjetosEstanteria, string[] objetosEstanteria)
    {
        PlayerPrefs.SetInt("tamanoMaximoObjetosEstanteria", int.Parse(tamanoMaximoObjetosEstanteria));
        for (int i = 0; i < objetosEstanteria.Length; i++)
        {
            PlayerPrefs.SetString("objetosEstanteria" + i, objetosEstanteria[i]);
        }
    }

    /// <summary>
    /// Light-weapon armoury: the limit, then a name key and a life key per index; as with equipped
    /// weapons, the life list must be at least as long as the name list.
    /// </summary>
    public virtual void CargarDatosArmasArmeroLigeras(string tamanoMaximoArmeroArmasLigeras, string[] armasArmeroDeArmasLigeras, string[] vidaArmasLigerasArmero)
    {
        PlayerPrefs.SetInt("tamanoMaximoArmeroArmasLigeras", int.Parse(tamanoMaximoArmeroArmasLigeras));
        for (int i = 0; i < armasArmeroDeArmasLigeras.Length; i++)
        {
            PlayerPrefs.SetString("armasArmeroDeArmasLigeras" + i, armasArmeroDeArmasLigeras[i]);
            PlayerPrefs.SetInt("vidaArmasLigerasArmero" + i, int.Parse(vidaArmasLigerasArmero[i])); ;
        }
    }

    /// <summary>
    /// Semi-heavy armoury, with the same key layout and the same length requirement as the light
    /// one.
    /// </summary>
    public virtual void CargarDatosArmasArmeroSemiPesadas(string tamanoMaximoArmeroArmasSemiPesadas, string[] armasArmeroDeArmasSemiPesadas, string[] vidaArmasSemiPesadasArmero)
    {
        PlayerPrefs.SetInt("tamanoMaximoArmeroArmasSemiPesadas", int.Parse(tamanoMaximoArmeroArmasSemiPesadas));
        for (int i = 0; i < armasArmeroDeArmasSemiPesadas.Length; i++)
        {
            PlayerPrefs.SetString("armasArmeroDeArmasSemiPesadas" + i, armasArmeroDeArmasSemiPesadas[i]);
            PlayerPrefs.SetInt("vidaArmasSemiPesadasArmero" + i, int.Parse(vidaArmasSemiPesadasArmero[i])); ;
        }
    }

    /// <summary>
    /// Heavy armoury, with the same key layout and the same length requirement as the light one.
    /// </summary>
    public virtual void CargarDatosArmasArmeroPesadas(string tamanoMaximoArmeroArmasPesadas, string[] armasArmeroDeArmasPesadas, string[] vidaArmasPesadasArmero)
    {
        PlayerPrefs.SetInt("tamanoMaximoArmeroArmasPesadas", int.Parse(tamanoMaximoArmeroArmasPesadas));
        for (int i = 0; i < armasArmeroDeArmasPesadas.Length; i++)
        {
            PlayerPrefs.SetString("armasArmeroDeArmasPesadas" + i, armasArmeroDeArmasPesadas[i]);
            PlayerPrefs.SetInt("vidaArmasPesadasArmero" + i, int.Parse(vidaArmasPesadasArmero[i])); ;
        }
    }

    /// <summary>
    /// Returns lowercase "true" or "false", unlike bool.ToString(), which gives "True" or "False".
    /// </summary>
    public static string ConvertirBooleanToString(bool valorBooleano)
    {
        if (valorBooleano == true)
        {
            return "true";
        }
        else
        {
            return "false";
        }
    }
    /// <summary>
    /// Only the exact lowercase string "true" gives true; "True", " true" and null all give false.
    /// </summary>
    public static bool ConvertirStringToBoolean(string valorString)
    {
        string valorStringTrue = "true";
        if (valorString == valorStringTrue)
        {
            return true;
        }
        else return false;
    }
    /// <summary>
    /// Stores the 40 character values. All are parsed with int.Parse except the four haComprado*
    /// flags, which are kept as the raw strings received. Three keys differ from their parameter
    /// names: contVida, contFuerza and contAgilidad are saved as "vida", "fuerza" and "agilidad".
    /// </summary>
    public virtual void CargarDatosElementosPersonaje(
        string numSlotEquipo,
        string numSlotObjetos,
        string numSlotLigeroArmero,
        string numSlotSemiPesadaArmero,
        string numSlotPesadaArmero,
        string numSlotEstanteria,
        string haCompradoCamaMediana,
        string haCompradoCamaGrande,
        string haCompradoEstanteriaMediana,
        string haCompradoEstanteriaGrande,
        string numeroStockSlotEstaneriaMediana,
        string numeroStockSlotEstanteriaGrande,
        string numeroStockSlotCamaMediana,
        string numeroStockSlotCamaGrande,
        string numeroStockSlotEquipo,
        string numeroStockSlotObjetos,
        string numeroStockSlotLigeraArmero,
        string numeroStockSlotSemiPesadasArmero,
        string numeroStockSlotPesadasArmero,
        string ValorDineroDisponible,
        string valorNivelPersonaje,
        string valorMaximoSubirNivel,
        string expRecogida,
        string expTotal,
        string vidaActualPersonaje,
        string vidaMaximaPersonaje,
        string dineroGastado,
        string distanciaRecorrida,
        string pocionesTomadas,
        string recompensasAdquiridas,
        string vecesMuerto,
        string zombiesMatados,
        string valorPuntosHabilidadObtenidos,
        string contVida,
        string contFuerza,
        string contAgilidad,
        string indicePersonaje,
        string porcentajeColiseoPequeno,
        string porcentajeColiseoMediano,
        string porcentajeColiseoGrande
    )
    {
        // Any field that is not an integer throws here. The values written before that point stay
        // saved, and none of the later ones are written.
        PlayerPrefs.SetInt("numSlotEquipo", int.Parse(numSlotEquipo));
        PlayerPrefs.SetInt("numSlotObjetos", int.Parse(numSlotObjetos));
        PlayerPrefs.SetInt("numSlotLigeroArmero", int.Parse(numSlotLigeroArmero));
        PlayerPrefs.SetInt("numSlotSemiPesadaArmero", int.Parse(numSlotSemiPesadaArmero));
        PlayerPrefs.SetInt("numSlotPesadaArmero", int.Parse(numSlotPesadaArmero));
        PlayerPrefs.SetInt("numSlotEstanteria", int.Parse(numSlotEstanteria));
        PlayerPrefs.SetString("haCompradoCamaMediana", haCompradoCamaMediana);
        PlayerPrefs.SetString("haCompradoCamaGrande", haCompradoCamaGrande);
        PlayerPrefs.SetString("haCompradoEstanteriaMediana", haCompradoEstanteriaMediana);
        PlayerPrefs.SetString("haCompradoEstanteriaGrande", haCompradoEstanteriaGrande);
        PlayerPrefs.SetInt("numeroStockSlotEstaneriaMediana", int.Parse(numeroStockSlotEstaneriaMediana));
        PlayerPrefs.SetInt("numeroStockSlotEstanteriaGrande", int.Parse(numeroStockSlotEstanteriaGrande));
        PlayerPrefs.SetInt("numeroStockSlotCamaMediana", int.Parse(numeroStockSlotCamaMediana));
        PlayerPrefs.SetInt("numeroStockSlotCamaGrande", int.Parse(numeroStockSlotCamaGrande));
        PlayerPrefs.SetInt("numeroStockSlotEquipo", int.Parse(numeroStockSlotEquipo));
        PlayerPrefs.SetInt("numeroStockSlotObjetos", int.Parse(numeroStockSlotObjetos));
        PlayerPrefs.SetInt("numeroStockSlotLigeraArmero", int.Parse(numeroStockSlotLigeraArmero));
        PlayerPrefs.SetInt("numeroStockSlotSemiPesadasArmero", int.Parse(numeroStockSlotSemiPesadasArmero));
        PlayerPrefs.SetInt("numeroStockSlotPesadasArmero", int.Parse(numeroStockSlotPesadasArmero));
        PlayerPrefs.SetInt("ValorDineroDisponible", int.Parse(ValorDineroDisponible));
        PlayerPrefs.SetInt("valorNivelPersonaje", int.Parse(valorNivelPersonaje));
        PlayerPrefs.SetInt("valorMaximoSubirNivel", int.Parse(valorMaximoSubirNivel));
        PlayerPrefs.SetInt("expRecogida", int.Parse(expRecogida));
        PlayerPrefs.SetInt("expTotal", int.Parse(expTotal));
        PlayerPrefs.SetInt("vidaActualPersonaje", int.Parse(vidaActualPersonaje));
        PlayerPrefs.SetInt("vidaMaximaPersonaje", int.Parse(vidaMaximaPersonaje));
        PlayerPrefs.SetInt("dineroGastado", int.Parse(dineroGastado));
        PlayerPrefs.SetInt("distanciaRecorrida", int.Parse(distanciaRecorrida));
        PlayerPrefs.SetInt("pocionesTomadas", int.Parse(pocionesTomadas));
        PlayerPrefs.SetInt("recompensasAdquiridas", int.Parse(recompensasAdquiridas));
        PlayerPrefs.SetInt("vecesMuerto", int.Parse(vecesMuerto));
        PlayerPrefs.SetInt("zombiesMatados", int.Parse(zombiesMatados));
        PlayerPrefs.SetInt("valorPuntosHabilidadObtenidos", int.Parse(valorPuntosHabilidadObtenidos));
        PlayerPrefs.SetInt("vida", int.Parse(contVida));
        PlayerPrefs.SetInt("fuerza", int.Parse(contFuerza));
        PlayerPrefs.SetInt("agilidad", int.Parse(contAgilidad));
        PlayerPrefs.SetInt("indicePersonaje", int.Parse(indicePersonaje));
        PlayerPrefs.SetInt("porcentajeColiseoPequeno", int.Parse(porcentajeColiseoPequeno));
        PlayerPrefs.SetInt("porcentajeColiseoMediano", int.Parse(porcentajeColiseoMediano));
        PlayerPrefs.SetInt("porcentajeColiseoGrande", int.Parse(porcentajeColiseoGrande));
    }
    public virtual void Main()
    {
 
    }

}
