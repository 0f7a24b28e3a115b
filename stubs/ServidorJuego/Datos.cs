// Stand-in for the game's web server (the PHP pages), not the real one.
// This file is its data: a plain in-memory store (no database), one per app instance.

using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>A registered user: the code given at registration, name, password and e-mail.</summary>
public sealed class UsuarioServidor
{
    public int Codigo;
    public string Nombre;
    public string Pass;
    public string Correo;
}

/// <summary>A mail the account-recovery page would have sent (the stand-in only records it).</summary>
public sealed class CorreoRecuperacion
{
    public string Correo;
    public string Idioma;
}

/// <summary>
/// The in-memory store of one server instance: users and saved games (by cod_usuario).
/// Every method locks, so concurrent requests are safe.
/// </summary>
public sealed class DatosServidor
{
    /// <summary>How each field of a saved game is checked and stored.</summary>
    public enum Tipo { Entero, ListaTexto, ListaEnteros, Booleano }

    /// <summary>
    /// The 59 fields of a saved game, in the order CogerDatosGuardadosUsuario.php answers them
    /// (the order Conexion.CargarDatosGuardados reads them). Each one is fed by the
    /// GuardarDatosPatida.php query parameter of the same name.
    /// </summary>
    public static readonly string[] Campos =
    {
        "tamanoMaximoArmasEquipo", "tamanoMaximoBolsaArmas", "armaSeleccionado",
        "armasEquipo", "vidaArmasEquipo",
        "tamanoMaximoObjetosEquipo", "tamanoMaximoBolsaObjetos", "objetosEquipo",
        "tamanoMaximoObjetosEstanteria", "objetosEstanteria",
        "tamanoMaximoArmeroArmasLigeras", "armasArmeroDeArmasLigeras", "vidaArmasLigerasArmero",
        "tamanoMaximoArmeroArmasSemiPesadas", "armasArmeroDeArmasSemiPesadas", "vidaArmasSemiPesadasArmero",
        "tamanoMaximoArmeroArmasPesadas", "armasArmeroDeArmasPesadas", "vidaArmasPesadasArmero",
        "numSlotEquipo", "numSlotObjetos", "numSlotLigeroArmero", "numSlotSemiPesadaArmero",
        "numSlotPesadaArmero", "numSlotEstanteria",
        "haCompradoCamaMediana", "haCompradoCamaGrande", "haCompradoEstanteriaMediana", "haCompradoEstanteriaGrande",
        "numeroStockSlotEstanteriaMediana", "numeroStockSlotEstanteriaGrande",
        "numeroStockSlotCamaMediana", "numeroStockSlotCamaGrande",
        "numeroStockSlotEquipo", "numeroStockSlotObjetos",
        "numeroStockSlotLigeraArmero", "numeroStockSlotSemiPesadasArmero", "numeroStockSlotPesadasArmero",
        "ValorDineroDisponible",
        "valorNivelPersonaje", "valorMaximoSubirNivel", "expRecogida", "expTotal",
        "vidaActualPersonaje", "vidaMaximaPersonaje",
        "dineroGastado", "distanciaRecorrida", "pocionesTomadas", "recompensasAdquiridas",
        "vecesMuerto", "zombiesMatados",
        "valorPuntosHabilidadObtenidos", "vida", "fuerza", "agilidad",
        "indicePersonaje",
        "porcentajeColiseoPequeno", "porcentajeColiseoMediano", "porcentajeColiseoGrande",
    };

    /// <summary>Index of the light-armoury names (PruebaArrayGuardadoArmas.php answers it).</summary>
    public const int CampoArmasLigeras = 11;

    /// <summary>The kind of each field of <see cref="Campos"/>: what the load parses it as.</summary>
    public static Tipo TipoDe(int campo)
    {
        switch (campo)
        {
            case 3: case 7: case 9: case 11: case 14: case 17: return Tipo.ListaTexto;
            case 4: case 12: case 15: case 18: return Tipo.ListaEnteros;
            case 25: case 26: case 27: case 28: return Tipo.Booleano;
            default: return Tipo.Entero;
        }
    }

    /// <summary>
    /// Puts one received value in the form it is stored and answered in, or null when it can't be
    /// stored. Integers are stored as whole numbers (a float such as a slider value "87.5" or
    /// "87,5" is rounded, as an integer column would), because the game reads them with int.Parse.
    /// No value may hold ';', the reply's field separator.
    /// </summary>
    public static string Normalizar(Tipo tipo, string valor)
    {
        if (valor == null || valor.IndexOf(';') >= 0) return null;
        switch (tipo)
        {
            case Tipo.Entero:
                return Entero(valor);
            case Tipo.Booleano:
                string b = valor.Trim();
                if (string.Equals(b, "true", StringComparison.OrdinalIgnoreCase)) return "true";
                if (string.Equals(b, "false", StringComparison.OrdinalIgnoreCase)) return "false";
                return null;
            case Tipo.ListaEnteros:
                string[] partes = valor.Split(',');
                for (int i = 0; i < partes.Length; i++)
                {
                    partes[i] = Entero(partes[i]);
                    if (partes[i] == null) return null;
                }
                return string.Join(",", partes);
            default:
                return valor;
        }
    }

    static string Entero(string valor)
    {
        string v = valor.Trim();
        if (v.Length == 0) return null;
        double d;
        if (!double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
            && !double.TryParse(v.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            return null;
        d = Math.Round(d, MidpointRounding.AwayFromZero);
        if (double.IsNaN(d) || d < int.MinValue || d > int.MaxValue) return null;
        return ((int)d).ToString(CultureInfo.InvariantCulture);
    }

    readonly object cerrojo = new object();
    readonly Dictionary<string, UsuarioServidor> usuarios = new Dictionary<string, UsuarioServidor>(StringComparer.Ordinal);
    readonly Dictionary<int, UsuarioServidor> usuariosPorCodigo = new Dictionary<int, UsuarioServidor>();
    readonly Dictionary<int, string[]> partidas = new Dictionary<int, string[]>();
    readonly List<CorreoRecuperacion> correosEnviados = new List<CorreoRecuperacion>();
    int siguienteCodigo = 1;

    /// <summary>Registers a user; returns its new code (1, 2, 3...), or 0 when the name is taken or empty.</summary>
    public int DarAlta(string nombre, string pass)
    {
        if (string.IsNullOrEmpty(nombre) || string.IsNullOrEmpty(pass)) return 0;
        lock (cerrojo)
        {
            if (usuarios.ContainsKey(nombre)) return 0;
            var u = new UsuarioServidor { Codigo = siguienteCodigo++, Nombre = nombre, Pass = pass };
            usuarios[nombre] = u;
            usuariosPorCodigo[u.Codigo] = u;
            return u.Codigo;
        }
    }

    public bool Existe(string nombre)
    {
        if (nombre == null) return false;
        lock (cerrojo) return usuarios.ContainsKey(nombre);
    }

    /// <summary>The user's code, or 0 when there is no such user.</summary>
    public int Codigo(string nombre)
    {
        if (nombre == null) return 0;
        lock (cerrojo)
        {
            UsuarioServidor u;
            return usuarios.TryGetValue(nombre, out u) ? u.Codigo : 0;
        }
    }

    public bool ExisteCodigo(int codigo)
    {
        lock (cerrojo) return usuariosPorCodigo.ContainsKey(codigo);
    }

    public bool AsignarCorreo(string nombre, string correo)
    {
        if (nombre == null) return false;
        lock (cerrojo)
        {
            UsuarioServidor u;
            if (!usuarios.TryGetValue(nombre, out u)) return false;
            u.Correo = correo;
            return true;
        }
    }

    public string Correo(string nombre)
    {
        if (nombre == null) return null;
        lock (cerrojo)
        {
            UsuarioServidor u;
            return usuarios.TryGetValue(nombre, out u) ? u.Correo : null;
        }
    }

    public bool Coinciden(string nombre, string pass)
    {
        if (nombre == null || pass == null) return false;
        lock (cerrojo)
        {
            UsuarioServidor u;
            return usuarios.TryGetValue(nombre, out u) && string.Equals(u.Pass, pass, StringComparison.Ordinal);
        }
    }

    /// <summary>Records the account-recovery mail that would go to the user's address; false when the user has none.</summary>
    public bool EnviarRecuperacion(string nombre, string idioma)
    {
        if (nombre == null) return false;
        lock (cerrojo)
        {
            UsuarioServidor u;
            if (!usuarios.TryGetValue(nombre, out u) || string.IsNullOrEmpty(u.Correo)) return false;
            correosEnviados.Add(new CorreoRecuperacion { Correo = u.Correo, Idioma = idioma });
            return true;
        }
    }

    /// <summary>The recovery mails recorded so far (a copy).</summary>
    public List<CorreoRecuperacion> CorreosEnviados()
    {
        lock (cerrojo) return new List<CorreoRecuperacion>(correosEnviados);
    }

    /// <summary>Stores (or replaces) the saved game of a user; the 59 fields already normalized.</summary>
    public void Guardar(int codigo, string[] campos)
    {
        if (campos == null || campos.Length != Campos.Length) throw new ArgumentException("59 fields expected");
        lock (cerrojo) partidas[codigo] = (string[])campos.Clone();
    }

    /// <summary>The saved game's fields (a copy), or null when there is none.</summary>
    public string[] Partida(int codigo)
    {
        lock (cerrojo)
        {
            string[] p;
            return partidas.TryGetValue(codigo, out p) ? (string[])p.Clone() : null;
        }
    }

    public bool Borrar(int codigo)
    {
        lock (cerrojo) return partidas.Remove(codigo);
    }
}
