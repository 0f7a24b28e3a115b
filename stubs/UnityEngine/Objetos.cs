// Stand-in for the Unity 4.6 engine: objects, components, transforms and behaviours.
// Only the members the game's scripts call; the host drives everything through Motor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        string nombre = "";

        public virtual string name { get { return nombre; } set { nombre = value; } }

        internal static bool Vivo(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }

        public static bool operator ==(Object a, Object b)
        {
            bool va = Vivo(a), vb = Vivo(b);
            if (!va || !vb) return !va && !vb;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destruido); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public static implicit operator bool(Object o) { return Vivo(o); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        public static void Destroy(Object o) { Destroy(o, 0f); }
        public static void Destroy(Object o, float t) { if (Vivo(o)) Motor.Destruir(o, Time.time + t); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.transform.Raiz().gameObject.conservar = true;
        }

        public static Object Instantiate(Object original)
        {
            return Motor.Clonar(original, null, null);
        }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Motor.Clonar(original, position, rotation);
        }

        internal Object Copia() { return (Object)MemberwiseClone(); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activoPropio = true;
        internal bool conservar;
        Transform tr;

        internal GameObject(string nombre)
        {
            name = nombre;
            tag = "Untagged";
            tr = new Transform();
            tr.go = this;
            componentes.Add(tr);
            Motor.objetos.Add(this);
        }

        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, which throws when a tag is
        /// not defined in the project.
        /// </summary>
        public string tag { get; set; }
        public int layer { get; set; }
        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return activoPropio; } }
        internal bool activoEnJerarquia
        {
            get { return activoPropio && !destruido && (tr.parent == null || tr.parent.gameObject.activoEnJerarquia); }
        }
        public bool active { get { return activoEnJerarquia; } set { SetActive(value); } }

        public void SetActive(bool valor)
        {
            if (activoPropio == valor) return;
            activoPropio = valor;
            if (valor) Motor.AlActivar(this);
            else Motor.AlDesactivar(this);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type tipo)
        {
            if (typeof(Transform).IsAssignableFrom(tipo))
            {
                // A RectTransform takes the place of the plain Transform, as in Unity's UI.
                if (tr.GetType() == tipo) return tr;
                Transform nuevo = (Transform)Activator.CreateInstance(tipo, true);
                nuevo.go = this;
                nuevo.Tomar(tr);
                componentes[0] = nuevo;
                tr = nuevo;
                return nuevo;
            }
            foreach (RequireComponent r in tipo.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.tipo) == null) AddComponent(r.tipo);
            if ((typeof(UnityEngine.UI.Graphic).IsAssignableFrom(tipo) || typeof(UnityEngine.UI.Selectable).IsAssignableFrom(tipo))
                && !(tr is RectTransform))
                AddComponent(typeof(RectTransform));
            Component c = (Component)Activator.CreateInstance(tipo, true);
            c.go = this;
            componentes.Add(c);
            Motor.AlAgregar(c);
            return c;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type tipo)
        {
            foreach (Component c in componentes)
                if (!c.destruido && tipo.IsInstanceOfType(c)) return c;
            return null;
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public static GameObject Find(string nombre)
        {
            string[] partes = nombre.Trim('/').Split('/');
            foreach (GameObject go in Motor.objetos)
            {
                if (go.destruido || !go.activoEnJerarquia || go.name != partes[partes.Length - 1]) continue;
                Transform t = go.transform;
                bool ok = true;
                for (int i = partes.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parent;
                    ok = t != null && t.gameObject.name == partes[i];
                }
                if (ok && (!nombre.StartsWith("/") || t.parent == null)) return go;
            }
            return null;
        }

        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string etiqueta)
        {
            foreach (GameObject go in Motor.objetos)
                if (!go.destruido && go.activoEnJerarquia && go.tag == etiqueta) return go;
            return null;
        }
    }

    public class Component : Object
    {
        internal GameObject go;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        /// <summary>
        /// Only the getter is overridden, so setting a component's name writes the inherited field
        /// and does not rename the GameObject, unlike Unity, where it renames the GameObject.
        /// </summary>
        public override string name { get { return go != null ? go.name : base.name; } }
        public string tag { get { return go.tag; } }
        public bool active { get { return go.active; } set { go.active = value; } }

        public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
        public Component GetComponent(Type tipo) { return go.GetComponent(tipo); }

        public Animation animation { get { return go.animation; } }
        public AudioSource audio { get { return go.audio; } }
        public Collider collider { get { return go.collider; } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        public Renderer renderer { get { return go.renderer; } }
        public Rigidbody rigidbody { get { return go.rigidbody; } }

        /// <summary>Copies the engine's own mutable state after a component is cloned.</summary>
        internal virtual void TrasClonar() { }
    }

    public class Behaviour : Component
    {
        bool habilitado = true;
        /// <summary>
        /// Toggling only flips the flag here, unlike Unity, which calls OnEnable or OnDisable on
        /// the behaviour.
        /// </summary>
        public bool enabled { get { return habilitado; } set { habilitado = value; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despertado, iniciado;

        public static void print(object mensaje) { Debug.Log(mensaje); }

        public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.Iniciar(this, rutina); }
        public Coroutine StartCoroutine_Auto(IEnumerator rutina) { return Motor.Iniciar(this, rutina); }
        public void StopAllCoroutines() { Motor.Detener(this); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour dueno;
        internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
        internal object espera;
        internal float desde;
        internal int fotograma;
        internal bool terminada;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type tipo;
        public RequireComponent(Type requiredComponent) { tipo = requiredComponent; }
    }

    public enum Space { World, Self }

    public static class Debug
    {
        public static void Log(object mensaje) { Console.WriteLine(mensaje); }
        /// <summary>
        /// These draw nothing, unlike Unity, which draws the lines in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
    }

    public class Transform : Component
    {
        Vector3 posLocal = Vector3.zero;
        Quaternion rotLocal = Quaternion.identity;
        Vector3 escalaLocal = new Vector3(1, 1, 1);
        Transform padre;
        internal List<Transform> hijos = new List<Transform>();

        internal void Tomar(Transform otro)
        {
            posLocal = otro.posLocal; rotLocal = otro.rotLocal; escalaLocal = otro.escalaLocal;
            padre = otro.padre; hijos = otro.hijos;
            if (padre != null) padre.hijos[padre.hijos.IndexOf(otro)] = this;
            foreach (Transform h in hijos) h.padre = this;
        }

        internal Transform Raiz() { return padre == null ? this : padre.Raiz(); }

        internal Vector3 escalaGlobal
        {
            get { return padre == null ? escalaLocal : Vector3.Escalar(padre.escalaGlobal, escalaLocal); }
        }

        public Transform parent
        {
            get { return padre; }
            set { SetParent(value, true); }
        }

        /// <summary>
        /// With worldPositionStays only position and rotation are kept here; local scale is left
        /// unchanged, unlike Unity, which also adjusts localScale to keep the world scale.
        /// </summary>
        public void SetParent(Transform nuevo, bool worldPositionStays)
        {
            Vector3 p = position; Quaternion r = rotation;
            if (padre != null) padre.hijos.Remove(this);
            padre = nuevo;
            if (nuevo != null) nuevo.hijos.Add(this);
            if (worldPositionStays) { position = p; rotation = r; }
        }

        public Vector3 localPosition { get { return posLocal; } set { posLocal = value; } }
        public Quaternion localRotation { get { return rotLocal; } set { rotLocal = value; } }
        public Vector3 localScale { get { return escalaLocal; } set { escalaLocal = value; } }

        public Vector3 position
        {
            get { return padre == null ? posLocal : padre.PuntoAMundo(posLocal); }
            set { posLocal = padre == null ? value : padre.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return padre == null ? rotLocal : padre.rotation * rotLocal; }
            set { rotLocal = padre == null ? value : Quaternion.Inversa(padre.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.AngulosEuler(); } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return rotLocal.AngulosEuler(); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 right { get { return rotation * new Vector3(1, 0, 0); } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        internal Vector3 PuntoAMundo(Vector3 p) { return position + rotation * Vector3.Escalar(escalaGlobal, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 s = escalaGlobal;
            Vector3 l = Quaternion.Inversa(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : l.x / s.x, s.y == 0 ? 0 : l.y / s.y, s.z == 0 ? 0 : l.z / s.z);
        }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inversa(rotation) * d; }

        public void LookAt(Transform objetivo) { LookAt(objetivo.position); }
        public void LookAt(Vector3 punto)
        {
            Vector3 d = punto - position;
            if (d != Vector3.zero) rotation = Quaternion.LookRotation(d);
        }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
        public void Rotate(float x, float y, float z, Space espacio) { Rotate(new Vector3(x, y, z), espacio); }
        public void Rotate(Vector3 euler, Space espacio)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (espacio == Space.Self) rotLocal = rotLocal * q;
            else rotation = q * rotation;
        }
        public void Rotate(Vector3 eje, float angulo, Space espacio)
        {
            if (espacio == Space.Self) rotLocal = rotLocal * Quaternion.AngleAxis(angulo, eje);
            else rotation = Quaternion.AngleAxis(angulo, eje) * rotation;
        }

        public void RotateAround(Vector3 punto, Vector3 eje, float angulo)
        {
            Quaternion q = Quaternion.AngleAxis(angulo, eje);
            position = punto + q * (position - punto);
            rotation = q * rotation;
        }

        public void Translate(float x, float y, float z) { Translate(x, y, z, Space.Self); }
        public void Translate(float x, float y, float z, Space espacio)
        {
            Vector3 v = new Vector3(x, y, z);
            position = position + (espacio == Space.Self ? rotation * v : v);
        }
    }

    public class RectTransform : Transform
    {
        Vector2 tamano = new Vector2(100, 100);
        public Vector2 sizeDelta { get { return tamano; } set { tamano = value; } }
        /// <summary>
        /// The rect is always centred on the origin with sizeDelta as its full size, unlike Unity,
        /// which uses the pivot and the anchors.
        /// </summary>
        public Rect rect { get { return new Rect(-tamano.x / 2, -tamano.y / 2, tamano.x, tamano.y); } }
    }
}
