// Stand-in for the Unity 4.6 engine: time, screen, input, application, PlayerPrefs and WWW.
// Input is set by the host for each frame (Motor.Toques, Motor.Boton...), as a device would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        static float escala = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get { return escala; } set { escala = Math.Max(0f, value); } }

        internal static void Avanzar(float dt) { deltaTime = dt * escala; time += deltaTime; }
        internal static void Reiniciar() { time = 0; deltaTime = 0; escala = 1f; fixedDeltaTime = 0.02f; }
    }

    public static class Screen
    {
        internal static int ancho = 1280, alto = 720;
        /// <summary>
        /// The size is whatever the host sets, 1280 by 720 unless changed, not a real display.
        /// </summary>
        public static int width { get { return ancho; } }
        public static int height { get { return alto; } }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode
    {
        A = 97, C = 99, D = 100, E = 101, F = 102, G = 103, H = 104, J = 106, K = 107,
        O = 111, P = 112, Q = 113, R = 114, S = 115, V = 118, W = 119, X = 120, Z = 122
    }

    public struct Touch
    {
        readonly int dedo;
        readonly Vector2 pos, delta;
        readonly TouchPhase fase;

        internal Touch(int dedo, Vector2 pos, Vector2 delta, TouchPhase fase)
        {
            this.dedo = dedo; this.pos = pos; this.delta = delta; this.fase = fase;
        }

        public int fingerId { get { return dedo; } }
        public Vector2 position { get { return pos; } }
        public Vector2 deltaPosition { get { return delta; } }
        public TouchPhase phase { get { return fase; } }
    }

    public static class Input
    {
        internal static Touch[] toquesSiguientes = new Touch[0];
        static Touch[] toques = new Touch[0];
        static Vector3 raton;
        internal static readonly Dictionary<string, bool> teclas = new Dictionary<string, bool>();
        internal static readonly Dictionary<string, bool> botones = new Dictionary<string, bool>();
        internal static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();
        static readonly HashSet<string> antes = new HashSet<string>();

        internal static void Fijar(Dictionary<string, bool> d, string clave, bool valor) { d[clave] = valor; }

        internal static void Reiniciar()
        {
            toquesSiguientes = toques = new Touch[0];
            raton = Vector3.zero;
            teclas.Clear(); botones.Clear(); ejes.Clear(); antes.Clear();
        }

        internal static void AlEmpezar()
        {
            toques = toquesSiguientes; toquesSiguientes = new Touch[0];
            if (toques.Length > 0) raton = toques[0].position;
        }

        internal static void AlTerminar()
        {
            antes.Clear();
            foreach (var t in teclas) if (t.Value) antes.Add("k" + t.Key);
            foreach (var b in botones) if (b.Value) antes.Add("b" + b.Key);
        }

        static bool Pulsado(Dictionary<string, bool> d, string clave) { bool v; return d.TryGetValue(clave, out v) && v; }

        public static Touch[] touches { get { return (Touch[])toques.Clone(); } }
        public static int touchCount { get { return toques.Length; } }
        public static Touch GetTouch(int i) { return toques[i]; }

        // As on a phone, the first finger is also mouse button 0 (Unity's simulateMouseWithTouches):
        // held while it is down, "down" in the frame it began, at its position (kept when it lifts).
        public static Vector3 mousePosition { get { return raton; } }
        public static bool GetMouseButton(int b)
        {
            return b == 0 && toques.Length > 0 && toques[0].phase != TouchPhase.Ended && toques[0].phase != TouchPhase.Canceled;
        }
        public static bool GetMouseButtonDown(int b) { return b == 0 && toques.Length > 0 && toques[0].phase == TouchPhase.Began; }

        public static bool GetKey(KeyCode k) { return Pulsado(teclas, k.ToString()); }
        public static bool GetKeyDown(KeyCode k) { return GetKey(k) && !antes.Contains("k" + k); }
        public static bool GetKeyUp(KeyCode k) { return !GetKey(k) && antes.Contains("k" + k); }
        public static bool GetButtonDown(string b) { return Pulsado(botones, b) && !antes.Contains("b" + b); }
        public static bool GetButtonUp(string b) { return !Pulsado(botones, b) && antes.Contains("b" + b); }
        /// <summary>
        /// An axis the host has not set gives 0 here, unlike Unity, which throws for an axis that
        /// is not set up.
        /// </summary>
        public static float GetAxis(string eje) { float v; return ejes.TryGetValue(eje, out v) ? v : 0f; }
    }

    public static class Application
    {
        internal static string nombreEscena = "";
        public static string loadedLevelName { get { return nombreEscena; } }
        public static int targetFrameRate { get; set; } = -1;

        public static void LoadLevel(string nombre) { Motor.PedirCarga(nombre); }
        public static void LoadLevel(int indice) { Motor.PedirCarga(Motor.Escenas[indice]); }
        public static void Quit() { Motor.Terminado = true; }
    }

    /// <summary>Typed values kept in a text file, one "type key value" line each.</summary>
    public static class PlayerPrefs
    {
        internal static string archivo;
        static Dictionary<string, object> valores;

        internal static void Abrir(string ruta)
        {
            archivo = ruta;
            valores = new Dictionary<string, object>();
            if (!File.Exists(ruta)) return;
            foreach (string linea in File.ReadAllLines(ruta))
            {
                string[] p = linea.Split('\t');
                if (p.Length < 3) continue;
                string clave = Uri.UnescapeDataString(p[1]), valor = Uri.UnescapeDataString(p[2]);
                if (p[0] == "i") valores[clave] = int.Parse(valor, CultureInfo.InvariantCulture);
                else if (p[0] == "f") valores[clave] = float.Parse(valor, CultureInfo.InvariantCulture);
                else valores[clave] = valor;
            }
        }

        static Dictionary<string, object> Valores()
        {
            if (valores == null) Abrir(Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.txt");
            return valores;
        }

        static void Guardar()
        {
            var lineas = new List<string>();
            foreach (var v in valores)
            {
                string tipo = v.Value is int ? "i" : v.Value is float ? "f" : "s";
                string texto = v.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(v.Value, CultureInfo.InvariantCulture);
                lineas.Add(tipo + "\t" + Uri.EscapeDataString(v.Key) + "\t" + Uri.EscapeDataString(texto));
            }
            File.WriteAllLines(archivo, lineas);
        }

        static T Leer<T>(string clave, T defecto)
        {
            object v;
            return Valores().TryGetValue(clave, out v) && v is T ? (T)v : defecto;
        }

        /// <summary>
        /// Each change is written to the file at once, unlike Unity, which writes PlayerPrefs only
        /// on Save or on quit.
        /// </summary>
        static void Poner(string clave, object valor)
        {
            object antes;
            if (Valores().TryGetValue(clave, out antes) && Equals(antes, valor)) return;
            valores[clave] = valor;
            Guardar();
        }

        public static int GetInt(string clave) { return Leer(clave, 0); }
        public static float GetFloat(string clave) { return Leer(clave, 0f); }
        public static string GetString(string clave) { return Leer(clave, ""); }
        public static void SetInt(string clave, int valor) { Poner(clave, valor); }
        public static void SetFloat(string clave, float valor) { Poner(clave, valor); }
        public static void SetString(string clave, string valor) { Poner(clave, valor); }
        public static void DeleteAll() { Valores().Clear(); Guardar(); }
    }

    /// <summary>A real HTTP GET; the game's hosts are pointed at Motor.ServidorJuego.</summary>
    public sealed class WWW
    {
        internal static string servidor = Environment.GetEnvironmentVariable("SERVIDOR_JUEGO");
        static readonly string[] hostsDelJuego = { "game-server.example", "partidas.example", "servidor-juego.example", "juego.example" };
        static readonly HttpClient cliente = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
        readonly Task<string> tarea;
        string respuesta, fallo;

        public WWW(string url)
        {
            Uri uri = new Uri(url);
            // Requests to the listed game hosts go to the server named by SERVIDOR_JUEGO, with
            // path and query kept, which Unity does not do.
            if (servidor != null && Array.IndexOf(hostsDelJuego, uri.Host) >= 0)
                url = servidor.TrimEnd('/') + uri.PathAndQuery;
            tarea = Task.Run(async () =>
            {
                HttpResponseMessage r = await cliente.GetAsync(url);
                string cuerpo = await r.Content.ReadAsStringAsync();
                if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
                return cuerpo;
            });
        }

        /// <summary>Waits for the answer (the loop resumes a coroutine on a WWW once it is done).</summary>
        internal bool Esperar()
        {
            try { tarea.Wait(TimeSpan.FromSeconds(20)); } catch (AggregateException) { }
            if (!tarea.IsCompleted) return false;
            if (tarea.Status == TaskStatus.RanToCompletion) respuesta = tarea.Result;
            else fallo = tarea.Exception?.GetBaseException().Message ?? "error";
            return true;
        }

        /// <summary>
        /// Reading text or error blocks for up to 20 seconds until the request ends, unlike Unity,
        /// where WWW never blocks and its result is read once isDone is true.
        /// </summary>
        public string text { get { Esperar(); return respuesta ?? ""; } }
        public string error { get { Esperar(); return fallo; } }

        public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
    }
}
