// Stand-in for the Unity 4.6 engine: animation, sound, camera, rendering and GUI components.
// Renderers, lights, materials and the like only hold what is set; animations and sounds play
// for their clip's length; the Animator keeps parameters and the state last played, and moves a
// character's root as its locomotion blend would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        internal Dictionary<string, float> duraciones = new Dictionary<string, float>();
        string clipActual;
        float fin;

        public bool isPlaying { get { return clipActual != null && Time.time < fin; } }
        public bool IsPlaying(string nombre) { return isPlaying && clipActual == nombre; }
        /// <summary>
        /// Plays the clip registered under the empty name, which lasts zero seconds if there is
        /// none; Unity plays the default clip.
        /// </summary>
        public bool Play() { return Play(""); }
        /// <summary>
        /// An unknown name still returns true and starts a zero-length clip; Unity returns false
        /// when nothing can play.
        /// </summary>
        public bool Play(string nombre)
        {
            float d;
            duraciones.TryGetValue(nombre, out d);
            clipActual = nombre;
            fin = Time.time + d;
            return true;
        }
        public void Stop() { clipActual = null; }
        internal override void TrasClonar() { duraciones = new Dictionary<string, float>(duraciones); }
    }

    public struct AnimatorStateInfo
    {
        internal int hash;
        public int nameHash { get { return hash; } }
    }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parametros = new Dictionary<string, object>();
        Dictionary<int, string> estados = new Dictionary<int, string>();
        internal Dictionary<int, string> capas = new Dictionary<int, string>();

        // The speeds of the locomotion clips, given by the host (Motor.VelocidadRaiz).
        internal string parametroRaiz;
        internal float velocidadAndar, velocidadCorrer;

        public bool applyRootMotion { get; set; }
        /// <summary>The plainest root motion of a locomotion blend: forward along the object over the
        /// frame, at the speed of the blend's parameter (0 stopped, 0.5 walking, 1 running).</summary>
        public Vector3 deltaPosition
        {
            get
            {
                if (parametroRaiz == null) return Vector3.zero;
                float p = Mathf.Clamp(GetFloat(parametroRaiz), 0, 1);
                float v = p <= 0.5f ? velocidadAndar * p / 0.5f : Mathf.Lerp(velocidadAndar, velocidadCorrer, (p - 0.5f) / 0.5f);
                return transform.forward * (v * Time.deltaTime);
            }
        }
        /// <summary>
        /// Always the identity, unlike Unity, which turns the root with the animation.
        /// </summary>
        public Quaternion deltaRotation { get { return Quaternion.identity; } }
        public Vector3 pivotPosition { get { return transform.position; } }

        public static int StringToHash(string nombre)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in nombre) h = (h ^ c) * 16777619;
                return h;
            }
        }

        T Valor<T>(string nombre)
        {
            object v;
            return parametros.TryGetValue(nombre, out v) && v is T ? (T)v : default(T);
        }

        public bool GetBool(string nombre) { return Valor<bool>(nombre); }
        public float GetFloat(string nombre) { return Valor<float>(nombre); }
        public void SetBool(string nombre, bool valor) { parametros[nombre] = valor; }
        public void SetFloat(string nombre, float valor) { parametros[nombre] = valor; }
        public void SetFloat(string nombre, float valor, float dampTime, float deltaTime)
        {
            float actual = GetFloat(nombre);
            parametros[nombre] = dampTime <= 0 ? valor : actual + (valor - actual) * Mathf.Clamp(deltaTime / dampTime, 0, 1);
        }
        public void SetInteger(string nombre, int valor) { parametros[nombre] = valor; }
        /// <summary>
        /// The trigger stays true until it is set again; Unity resets a trigger once a transition
        /// consumes it.
        /// </summary>
        public void SetTrigger(string nombre) { parametros[nombre] = true; }
        /// <summary>
        /// These three do nothing here, unlike Unity.
        /// </summary>
        public void SetLayerWeight(int capa, float peso) { }
        public void SetLookAtPosition(Vector3 posicion) { }
        public void SetLookAtWeight(float peso, float cuerpo, float cabeza) { }

        public void Play(string estado, int capa = -1, float normalizedTime = float.NegativeInfinity)
        {
            string nombreCapa;
            if (capa < 0) capa = 0;
            estados[capa] = estado.Contains(".") || !capas.TryGetValue(capa, out nombreCapa) ? estado : nombreCapa + "." + estado;
        }
        public void CrossFade(string estado, float transicion, int capa = -1, float normalizedTime = float.NegativeInfinity)
        {
            // Switches at once, without Unity's blend over the transition time.
            Play(estado, capa, normalizedTime);
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int capa)
        {
            string e;
            return new AnimatorStateInfo { hash = estados.TryGetValue(capa, out e) ? StringToHash(e) : 0 };
        }

        internal override void TrasClonar()
        {
            parametros = new Dictionary<string, object>(parametros);
            estados = new Dictionary<int, string>(estados);
            capas = new Dictionary<int, string>(capas);
        }
    }

    public class AudioClip : Object
    {
        internal float duracion;
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        float fin = float.NegativeInfinity;
        bool sonando;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get { return sonando && (loop || Motor.tiempoReal < fin); } }
        public void Play()
        {
            sonando = true;
            fin = Motor.tiempoReal + (clip != null ? clip.duracion : 0f);
        }
        public void Stop() { sonando = false; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60f;

        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindWithTag("MainCamera");
                return go != null ? go.GetComponent<Camera>() : null;
            }
        }

        Vector3 Direccion(Vector3 p)
        {
            float t = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            float aspecto = (float)Screen.width / Screen.height;
            return new Vector3((2f * p.x / Screen.width - 1f) * t * aspecto, (2f * p.y / Screen.height - 1f) * t, 1f);
        }

        public Ray ScreenPointToRay(Vector3 posicion)
        {
            return new Ray(transform.position, transform.rotation * Direccion(posicion));
        }

        public Vector3 ScreenToWorldPoint(Vector3 posicion)
        {
            return transform.position + transform.rotation * (Direccion(posicion) * posicion.z);
        }
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        Material material_;
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Made on first read as a white material named after the renderer; Unity copies the shared
        /// material and adds " (Instance)" to its name.
        /// </summary>
        public Material material { get { return material_ ?? (material_ = new Material { name = name }); } }
    }

    public class MeshRenderer : Renderer { }
    public class ClothRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class Mesh : Object { }
    public class MeshFilter : Component
    {
        Mesh malla;
        bool propia;

        /// <summary>As in Unity, reading it gives the filter its own copy of the mesh set, named "X Instance".</summary>
        public Mesh mesh
        {
            get
            {
                if (malla != null && !propia) { malla = (Mesh)malla.Copia(); malla.name = malla.name + " Instance"; propia = true; }
                return malla;
            }
            set { malla = value; propia = false; }
        }
    }

    public class ParticleSystem : Component
    {
        public Color startColor { get; set; } = Color.white;
    }

    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public enum ForceMode { Impulse = 1, VelocityChange = 2 }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
        FreezeRotation = 112, FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public float angularDrag { get; set; } = 0.05f;
        public RigidbodyConstraints constraints { get; set; }
        public bool isKinematic { get; set; }
        Vector3 velocidad;
        /// <summary>As in Unity, a velocity that is not a number is refused, with an error in the log.</summary>
        public Vector3 velocity
        {
            get { return velocidad; }
            set
            {
                if (float.IsNaN(value.x) || float.IsNaN(value.y) || float.IsNaN(value.z) || float.IsInfinity(value.x) || float.IsInfinity(value.y) || float.IsInfinity(value.z))
                    Console.Error.WriteLine("rigidbody.velocity assign attempt for '" + gameObject.name + "' is not valid. Input velocity is " + value);
                else velocidad = value;
            }
        }
        public Vector3 position { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        public void MoveRotation(Quaternion r) { rotation = r; }
        public void AddRelativeForce(Vector3 fuerza, ForceMode modo)
        {
            // An impulse is applied with no mass, as for a 1 kg body; Unity divides it by the
            // mass.
            if (modo == ForceMode.Impulse || modo == ForceMode.VelocityChange) velocity = velocity + rotation * fuerza;
        }
        public void AddForceAtPosition(Vector3 fuerza, Vector3 posicion, ForceMode modo)
        {
            if (modo == ForceMode.Impulse || modo == ForceMode.VelocityChange) velocity = velocity + fuerza;
        }
        /// <summary>
        /// Does nothing here; Unity would spin the body.
        /// </summary>
        public void AddRelativeTorque(Vector3 par, ForceMode modo) { }

        /// <summary>Moves free bodies by their velocity (no gravity or collisions in the stand-in).</summary>
        internal static void Mover(float dt)
        {
            foreach (Collider c in Motor.Colisionadores())
            {
                Rigidbody r = c.GetComponent<Rigidbody>();
                // Bodies without a collider never move, and freezing any position axis stops
                // movement on all three; Unity freezes only that axis.
                if (r == null || r.isKinematic || (r.constraints & (RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ)) != 0 || r.velocity == Vector3.zero) continue;
                r.position = r.position + r.velocity * dt;
            }
        }
    }

    public class GUIElement : Behaviour
    {
        internal virtual Rect Rectangulo() { return new Rect(0, 0, 0, 0); }
        public bool HitTest(Vector3 posicion)
        {
            Rect r = Rectangulo();
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height).Contiene(posicion);
        }
    }

    public class GUIText : GUIElement
    {
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public Vector2 pixelOffset { get; set; }
        public string text { get; set; } = "";
        internal override Rect Rectangulo()
        {
            // The width is estimated at 0.6 of the font size per character, with 16 pixels when
            // fontSize is 0, where Unity measures the glyphs.
            float alto = fontSize > 0 ? fontSize : 16, ancho = alto * 0.6f * (text ?? "").Length;
            return new Rect(pixelOffset.x, pixelOffset.y - alto, ancho, alto);
        }
    }

    public class GUITexture : GUIElement
    {
        public Color color { get; set; } = Color.grey;
        public Rect pixelInset { get; set; }
        public Texture texture { get; set; }
        internal override Rect Rectangulo() { return pixelInset; }
    }

    public class GUIStyle { }

    public static class GUI
    {
        static readonly Stack<Vector2> grupos = new Stack<Vector2>();
        static Vector2 origen;

        public static void BeginGroup(Rect r) { grupos.Push(origen); origen = origen + new Vector2(r.x, r.y); }
        public static void EndGroup() { if (grupos.Count > 0) origen = grupos.Pop(); }
        public static void Box(Rect r, string texto, GUIStyle estilo) { }
        public static bool Button(Rect r, Texture imagen) { return Pulsado(r); }
        public static bool Button(Rect r, string texto) { return Pulsado(r); }

        // GUI rectangles run from the top left of the screen.
        static bool Pulsado(Rect r)
        {
            Vector3 m = Input.mousePosition;
            // True on the press inside the rectangle; Unity's GUI.Button reports the click on
            // release.
            return Input.GetMouseButtonDown(0) && new Rect(origen.x + r.x, origen.y + r.y, r.width, r.height).Contiene(new Vector2(m.x, Screen.height - m.y));
        }
    }

    public enum FullScreenMovieControlMode { Hidden = 3 }

    public static class Handheld
    {
        public static bool PlayFullScreenMovie(string path, Color fondo, FullScreenMovieControlMode modo)
        {
            Debug.Log("Movie: " + path);
            return true;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }
}
