// Stand-in for the game's web server (the PHP pages), not the real one.
// It does each page's work on an in-memory store (DatosServidor) and answers in the plain-text
// form the game's scripts parse. The game calls it with HTTP GET and query-string parameters;
// routes are by path only ("/DarAltaUsuario.php" ...), whatever host the game's URL named.
// The "key" parameter the game sends is ignored.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class Servidor
{
    public const string DireccionPorDefecto = "http://127.0.0.1:5080";

    /// <summary>
    /// Builds the server bound to <paramref name="url"/> (loopback only, e.g. "http://127.0.0.1:5080";
    /// port 0 picks a free one, read it after start with <see cref="Direccion"/>). Each app has its own
    /// empty store, which is also registered as a singleton <see cref="DatosServidor"/>.
    /// </summary>
    public static WebApplication Crear(string url)
    {
        Uri uri;
        if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.Scheme != "http"
            || !(uri.Host == "127.0.0.1" || uri.Host == "localhost"))
            throw new ArgumentException("the stand-in server binds only to http://127.0.0.1:<port>: " + url);

        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions
        {
            Args = new string[0],
            ContentRootPath = AppContext.BaseDirectory,
        });
        builder.Logging.ClearProviders();
        builder.Logging.AddConsole();
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.UseUrls("http://127.0.0.1:" + uri.Port);

        var datos = new DatosServidor();
        builder.Services.AddSingleton(datos);

        var app = builder.Build();
        Rutas(app, datos);
        return app;
    }

    /// <summary>The address the started app really listens on, e.g. "http://127.0.0.1:41234".</summary>
    public static string Direccion(WebApplication app)
    {
        var server = app.Services.GetRequiredService<IServer>();
        var feature = server.Features.Get<IServerAddressesFeature>();
        string d = feature == null ? null : feature.Addresses.FirstOrDefault();
        return d == null ? null : d.TrimEnd('/');
    }

    /// <summary>The store of an app built by <see cref="Crear"/>.</summary>
    public static DatosServidor Datos(WebApplication app)
    {
        return app.Services.GetRequiredService<DatosServidor>();
    }

    public static void Main(string[] args)
    {
        string url = DireccionPorDefecto;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--urls" && i + 1 < args.Length) url = args[++i];
            else if (args[i].StartsWith("--urls=", StringComparison.Ordinal)) url = args[i].Substring("--urls=".Length);
        }
        WebApplication app;
        try { app = Crear(url); }
        catch (ArgumentException e) { Console.Error.WriteLine(e.Message); Environment.Exit(2); return; }
        app.Start();
        Console.WriteLine("ServidorJuego (stand-in) escuchando en " + Direccion(app));
        app.WaitForShutdown();
    }

    // ---------------------------------------------------------------- pages

    static void Rutas(WebApplication app, DatosServidor datos)
    {
        // Conexion.DarDeAltaUsuario: usuario, pass. "1" = registered.
        app.MapGet("/DarAltaUsuario.php", (HttpContext c) =>
            Texto(datos.DarAlta(Param(c, "usuario"), Param(c, "pass")) > 0 ? "1" : "0"));

        // Conexion.VerificarSiExiteUsuario: usuario. "1" = the name exists.
        app.MapGet("/ComprobarSiExisteUsuario.php", (HttpContext c) =>
            Texto(datos.Existe(Param(c, "usuario")) ? "1" : "0"));

        // Conexion.ComprobarDominioCorreo: correo. "1" = the address has a valid domain.
        app.MapGet("/ComprobarDominioEmail.php", (HttpContext c) =>
            Texto(CorreoValido(Param(c, "correo")) ? "1" : "0"));

        // Conexion.AsignarCorreoUsuario: correo, nombreUsuario. "1" = stored.
        app.MapGet("/AsignarCorreoAUsuario.php", (HttpContext c) =>
        {
            string correo = Param(c, "correo");
            bool ok = CorreoValido(correo) && datos.AsignarCorreo(Param(c, "nombreUsuario"), correo);
            return Texto(ok ? "1" : "0");
        });

        // Conexion.IniciarSesion: nombreUsuario, pass. "1" = they match.
        app.MapGet("/InicioSesionUsuario.php", (HttpContext c) =>
            Texto(datos.Coinciden(Param(c, "nombreUsuario"), Param(c, "pass")) ? "1" : "0"));

        // Conexion.EnviarCorreoRecuperarPass: nombreUsuario, idioma. The game shows its
        // "sent to your mail" text whatever the reply; the stand-in sends no mail, it records it.
        // "1" = the user exists and has an address, else "0".
        app.MapGet("/RecuperarCuenta.php", (HttpContext c) =>
            Texto(datos.EnviarRecuperacion(Param(c, "nombreUsuario"), Param(c, "idioma")) ? "1" : "0"));

        // Conexion.IniciarSesion: nombreUsuario. "cod_usuario;1" with a saved game, "cod_usuario;0"
        // without ("0;0" for an unknown name).
        app.MapGet("/ComprobarDatosGuardados.php", (HttpContext c) =>
        {
            int cod = datos.Codigo(Param(c, "nombreUsuario"));
            bool hay = cod > 0 && datos.Partida(cod) != null;
            return Texto(cod + ";" + (hay ? "1" : "0"));
        });

        // Conexion.CargarDatosGuardados: nombreUsuario (nombreVar is sent too and ignored).
        // The 59 fields joined by ';'. "0" when there is no such user or saved game.
        app.MapGet("/CogerDatosGuardadosUsuario.php", (HttpContext c) =>
        {
            int cod = datos.Codigo(Param(c, "nombreUsuario"));
            string[] p = cod > 0 ? datos.Partida(cod) : null;
            return Texto(p == null ? "0" : string.Join(";", p));
        });

        // entrarEnColliderGuardar / SeleccionColiseo .GuardarDatosEnBaseDeDatos: cod_usuario and the
        // 59 fields by name. "1" = stored (replacing any earlier one); "0" when cod_usuario is not a
        // registered user's code or a field is missing or can't be stored (nothing stored then).
        app.MapGet("/GuardarDatosPatida.php", (HttpContext c) =>
        {
            int cod;
            if (!CodigoUsuario(c, datos, out cod)) return Texto("0");
            var campos = new string[DatosServidor.Campos.Length];
            for (int i = 0; i < campos.Length; i++)
            {
                campos[i] = DatosServidor.Normalizar(DatosServidor.TipoDe(i), Param(c, DatosServidor.Campos[i]));
                if (campos[i] == null) return Texto("0");
            }
            datos.Guardar(cod, campos);
            return Texto("1");
        });

        // entrarEnColliderGuardar.BorrarDatosEnBaseDeDatos: cod_usuario. "1" = the user has no saved
        // game now; "0" when cod_usuario is not a registered user's code.
        app.MapGet("/BorrarDatosPartida.php", (HttpContext c) =>
        {
            int cod;
            if (!CodigoUsuario(c, datos, out cod)) return Texto("0");
            datos.Borrar(cod);
            return Texto("1");
        });

        // menuArmero.DameDatosPersonajeSegunCodUsuario: cod_usuario. The saved light-armoury names
        // joined by ',' (as stored); empty when there is no saved game.
        app.MapGet("/PruebaArrayGuardadoArmas.php", (HttpContext c) =>
        {
            int cod;
            string[] p = CodigoUsuario(c, datos, out cod) ? datos.Partida(cod) : null;
            return Texto(p == null ? "" : p[DatosServidor.CampoArmasLigeras]);
        });
    }

    // ---------------------------------------------------------------- helpers

    static IResult Texto(string s)
    {
        return Results.Text(s, "text/plain; charset=utf-8", Encoding.UTF8);
    }

    /// <summary>The first value of a query parameter (decoded), or null when it is absent.</summary>
    static string Param(HttpContext c, string nombre)
    {
        var v = c.Request.Query[nombre];
        return v.Count > 0 ? v[0] : null;
    }

    static bool CodigoUsuario(HttpContext c, DatosServidor datos, out int cod)
    {
        string s = Param(c, "cod_usuario");
        return int.TryParse(s == null ? null : s.Trim(), System.Globalization.NumberStyles.Integer,
                   System.Globalization.CultureInfo.InvariantCulture, out cod)
               && datos.ExisteCodigo(cod);
    }

    static readonly Regex Etiqueta = new Regex("^[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?$");
    static readonly Regex Tld = new Regex("^[A-Za-z]{2,}$");

    /// <summary>
    /// A plain syntactic check (no DNS): one '@' with something before it, and a domain of two or
    /// more labels of letters, digits and inner hyphens separated by dots, the last (TLD) of 2+ letters.
    /// </summary>
    public static bool CorreoValido(string correo)
    {
        if (string.IsNullOrEmpty(correo)) return false;
        string[] partes = correo.Split('@');
        if (partes.Length != 2 || partes[0].Length == 0) return false;
        string dominio = partes[1];
        if (dominio.Length > 253) return false;
        string[] etiquetas = dominio.Split('.');
        if (etiquetas.Length < 2) return false;
        foreach (string e in etiquetas)
            if (e.Length > 63 || !Etiqueta.IsMatch(e)) return false;
        return Tld.IsMatch(etiquetas[etiquetas.Length - 1]);
    }
}
