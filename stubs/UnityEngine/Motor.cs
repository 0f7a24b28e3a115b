// Stand-in for the Unity 4.6 engine: the frame loop and the host's side of it.
// A host (the start program or a test) builds scenes in code, sets the input of each frame
// and runs frames; the loop calls the scripts' messages by name, as the engine does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        internal static readonly List<GameObject> objetos = new List<GameObject>();
        static readonly List<MonoBehaviour> comportamientos = new List<MonoBehaviour>();
        static readonly List<Coroutine> rutinas = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> porDestruir = new List<KeyValuePair<Object, float>>();
        static readonly List<MonoBehaviour> porDespertar = new List<MonoBehaviour>();
        static readonly HashSet<(Collider, Collider)> contactos = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> mensajes = new Dictionary<(Type, string), MethodInfo>();
        static int construyendo;
        static string escenaPendiente;
        static float tiempoFijo;
        static GameObject ratonSobre, ratonArrastre;

        /// <summary>Builds a scene by name when the game loads it (Application.LoadLevel).</summary>
        public static Action<string> ConstructorEscenas;
        /// <summary>The build's scene list, for Application.LoadLevel(int).</summary>
        public static string[] Escenas = new string[0];
        /// <summary>Every scene loaded since the last Reiniciar, in order.</summary>
        public static readonly List<string> EscenasCargadas = new List<string>();
        /// <summary>Set by Application.Quit.</summary>
        public static bool Terminado;
        /// <summary>Exceptions thrown by the scripts: like the engine, the loop logs them and goes on.</summary>
        public static readonly List<Exception> Errores = new List<Exception>();
        /// <summary>Frames run since the last Reiniciar.</summary>
        internal static int Fotogramas { get; private set; }
        /// <summary>Real seconds run (audio plays in real time).</summary>
        internal static float tiempoReal;

        /// <summary>Empties the scene and the engine's state; the game's statics stay as they are.</summary>
        public static void Reiniciar()
        {
            foreach (GameObject go in objetos) go.destruido = true;
            foreach (MonoBehaviour m in comportamientos) m.destruido = true;
            objetos.Clear(); comportamientos.Clear(); rutinas.Clear(); porDestruir.Clear(); porDespertar.Clear();
            contactos.Clear(); EscenasCargadas.Clear(); Errores.Clear();
            construyendo = 0; escenaPendiente = null; Terminado = false; Fotogramas = 0;
            tiempoFijo = 0; tiempoReal = 0; ratonSobre = ratonArrastre = null;
            Time.Reiniciar(); Input.Reiniciar(); Application.nombreEscena = "";
        }

        /// <summary>Creates an object in the scene, as a scene file would.</summary>
        public static GameObject Objeto(string nombre, GameObject padre = null)
        {
            GameObject go = new GameObject(nombre);
            if (padre != null) go.transform.SetParent(padre.transform, false);
            return go;
        }

        /// <summary>Creates an asset (Sprite, AudioClip, Texture2D, Material...) with a name.</summary>
        public static T Recurso<T>(string nombre) where T : Object
        {
            T r = (T)Activator.CreateInstance(typeof(T), true);
            r.name = nombre;
            return r;
        }

        /// <summary>Runs the host's scene building; Awake waits until it ends, as after a scene file loads.</summary>
        static void Construir(Action accion)
        {
            construyendo++;
            try { accion(); }
            finally { construyendo--; }
            if (construyendo == 0) Despertar();
        }

        /// <summary>Loads a scene now: what is not kept goes, the host builds the new one.</summary>
        public static void Cargar(string escena)
        {
            escenaPendiente = null;
            foreach (GameObject go in objetos.ToArray())
                if (go.transform.parent == null && !go.conservar) DestruirAhora(go);
            Limpiar();
            Application.nombreEscena = escena;
            EscenasCargadas.Add(escena);
            // Unity 4.6 also sends OnLevelWasLoaded with the level's index to the scripts once a
            // level has loaded; this stub sends no such message here.
            Construir(() => ConstructorEscenas?.Invoke(escena));
        }

        internal static void PedirCarga(string escena) { escenaPendiente = escena; }

        /// <summary>Runs one frame of dt seconds (scaled by Time.timeScale).</summary>
        public static void Fotograma(float dt = 1f / 30f)
        {
            Fotogramas++;
            Input.AlEmpezar();
            Time.Avanzar(dt);
            tiempoReal += dt;
            Despertar();
            foreach (MonoBehaviour m in Vivos()) if (!m.iniciado && m.enabled) { m.iniciado = true; Llamar(m, "Start"); }
            while (tiempoFijo + Time.fixedDeltaTime <= Time.time)
            {
                tiempoFijo += Time.fixedDeltaTime;
                foreach (MonoBehaviour m in Vivos()) if (m.iniciado && m.enabled) Llamar(m, "FixedUpdate");
                Rigidbody.Mover(Time.fixedDeltaTime);
                Disparadores();
            }
            Raton();
            foreach (MonoBehaviour m in Vivos()) if (m.iniciado && m.enabled) Llamar(m, "Update");
            Reanudar();
            // A paused game (timeScale 0) does not advance the animators, so they move nothing.
            if (Time.deltaTime > 0)
                foreach (MonoBehaviour m in Vivos())
                    if (m.iniciado && m.enabled && m.GetComponent<Animator>() != null) { Llamar(m, "OnAnimatorMove"); Llamar(m, "OnAnimatorIK", 0); }
            foreach (MonoBehaviour m in Vivos()) if (m.iniciado && m.enabled) Llamar(m, "LateUpdate");
            // OnGUI runs once per frame here, while Unity calls it once for each GUI event, with
            // at least a layout pass and a repaint pass each frame.
            foreach (MonoBehaviour m in Vivos()) if (m.iniciado && m.enabled) Llamar(m, "OnGUI");
            foreach (var p in porDestruir.ToArray())
                if (p.Value <= Time.time) { porDestruir.Remove(p); DestruirAhora(p.Key); }
            Limpiar();
            Input.AlTerminar();
            if (escenaPendiente != null) Cargar(escenaPendiente);
        }

        /// <summary>Runs frames for s seconds of frame time.</summary>
        public static void Segundos(float s, float dt = 1f / 30f)
        {
            for (float t = 0; t < s - 1e-4f && !Terminado; t += dt) Fotograma(dt);
        }

        /// <summary>Runs frames until the condition holds; false if it never did within the frames given.</summary>
        public static bool Hasta(Func<bool> condicion, int maxFotogramas = 3000, float dt = 1f / 30f)
        {
            for (int i = 0; i < maxFotogramas; i++)
            {
                if (condicion()) return true;
                Fotograma(dt);
            }
            return condicion();
        }

        static List<MonoBehaviour> Vivos()
        {
            return comportamientos.Where(m => !m.destruido && m.gameObject.activoEnJerarquia).ToList();
        }

        // ---- messages ----

        static MethodInfo Metodo(Type tipo, string nombre)
        {
            MethodInfo mi;
            if (mensajes.TryGetValue((tipo, nombre), out mi)) return mi;
            for (Type t = tipo; t != null && mi == null && t != typeof(MonoBehaviour); t = t.BaseType)
                mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == nombre);
            mensajes[(tipo, nombre)] = mi;
            return mi;
        }

        /// <summary>Calls a message on a behaviour, if it has one; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Llamar(MonoBehaviour m, string nombre, object argumento = null)
        {
            if (m.destruido) return;
            MethodInfo mi = Metodo(m.GetType(), nombre);
            if (mi == null) return;
            object[] args = mi.GetParameters().Length == 0 ? null : new[] { argumento };
            object r;
            try { r = mi.Invoke(m, args); }
            catch (TargetInvocationException e) { Fallo(e.InnerException); return; }
            if (r is IEnumerator e2) Iniciar(m, e2);
        }

        /// <summary>Sends a message to every behaviour of an object, as a scene's animation events and buttons do.</summary>
        public static void Mensaje(GameObject go, string nombre, object argumento = null)
        {
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour m) Llamar(m, nombre, argumento);
        }

        static void Fallo(Exception e)
        {
            Errores.Add(e);
            Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static void Despertar()
        {
            if (construyendo > 0) return;
            while (porDespertar.Count > 0)
            {
                MonoBehaviour m = porDespertar[0];
                porDespertar.RemoveAt(0);
                // Unlike Unity, where an enabled script gets OnEnable right after Awake, this stub
                // sends only Awake here.
                if (!m.destruido && !m.despertado && m.gameObject.activoEnJerarquia) { m.despertado = true; Llamar(m, "Awake"); }
            }
        }

        internal static void AlAgregar(Component c)
        {
            if (!(c is MonoBehaviour m)) return;
            comportamientos.Add(m);
            if (c.gameObject.activoEnJerarquia) { porDespertar.Add(m); Despertar(); }
        }

        internal static void AlActivar(GameObject go)
        {
            foreach (MonoBehaviour m in Comportamientos(go))
                if (!m.despertado && !porDespertar.Contains(m)) porDespertar.Add(m);
            Despertar();
        }

        /// <summary>
        /// Unity also sends OnDisable to the enabled scripts of an object that goes inactive; this
        /// stub only drops their coroutines.
        /// </summary>
        internal static void AlDesactivar(GameObject go)
        {
            // Unity stops the coroutines of an object that goes inactive.
            rutinas.RemoveAll(c => !c.dueno.gameObject.activoEnJerarquia);
        }

        static IEnumerable<MonoBehaviour> Comportamientos(GameObject go)
        {
            foreach (Component c in go.componentes.ToArray())
                if (c is MonoBehaviour m) yield return m;
            foreach (Transform h in go.transform.hijos.ToArray())
                if (h.gameObject.activoPropio)
                    foreach (MonoBehaviour m in Comportamientos(h.gameObject)) yield return m;
        }

        // ---- coroutines ----

        internal static Coroutine Iniciar(MonoBehaviour dueno, IEnumerator rutina)
        {
            Coroutine c = new Coroutine { dueno = dueno };
            c.pila.Push(rutina);
            Paso(c);
            if (!c.terminada) rutinas.Add(c);
            return c;
        }

        internal static void Detener(MonoBehaviour dueno)
        {
            foreach (Coroutine c in rutinas) if (ReferenceEquals(c.dueno, dueno)) c.terminada = true;
        }

        static void Paso(Coroutine c)
        {
            while (c.pila.Count > 0)
            {
                IEnumerator e = c.pila.Peek();
                bool sigue;
                try { sigue = e.MoveNext(); }
                catch (Exception ex) { c.terminada = true; Fallo(ex); return; }
                if (!sigue) { c.pila.Pop(); continue; }
                if (e.Current is IEnumerator anidada) { c.pila.Push(anidada); continue; }
                c.espera = e.Current;
                c.desde = Time.time;
                c.fotograma = Fotogramas;
                return;
            }
            c.terminada = true;
        }

        static void Reanudar()
        {
            foreach (Coroutine c in rutinas.ToArray())
            {
                if (c.terminada || c.dueno.destruido || !c.dueno.gameObject.activoEnJerarquia) { c.terminada = true; rutinas.Remove(c); continue; }
                if (c.fotograma >= Fotogramas) continue;
                if (c.espera is WaitForSeconds w && Time.time < c.desde + w.segundos - 1e-5f) continue;
                if (c.espera is WWW www && !www.Esperar()) continue;
                if (c.espera is Coroutine otra && !otra.terminada) continue;
                Paso(c);
                if (c.terminada) rutinas.Remove(c);
            }
        }

        // ---- destroying and cloning ----

        internal static void Destruir(Object o, float cuando)
        {
            if (!porDestruir.Any(p => ReferenceEquals(p.Key, o))) porDestruir.Add(new KeyValuePair<Object, float>(o, cuando));
        }

        static void DestruirAhora(Object o)
        {
            if (o.destruido) return;
            if (o is GameObject go)
            {
                foreach (Transform h in go.transform.hijos.ToArray()) DestruirAhora(h.gameObject);
                // In Unity, destroying an object first sends OnDestroy to its scripts that had
                // woken; this stub marks them destroyed and sends no message.
                foreach (Component c in go.componentes) c.destruido = true;
                go.destruido = true;
                if (go.transform.parent != null) go.transform.parent.hijos.Remove(go.transform);
            }
            else if (o is Component c && !(o is Transform))
            {
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
            else o.destruido = true;
        }

        static void Limpiar()
        {
            objetos.RemoveAll(g => g.destruido);
            comportamientos.RemoveAll(m => m.destruido);
            rutinas.RemoveAll(c => c.dueno.destruido);
            contactos.RemoveWhere(p => p.Item1.destruido || p.Item2.destruido);
        }

        internal static Object Clonar(Object original, Vector3? pos, Quaternion? rot)
        {
            GameObject fuente = original as GameObject ?? (original as Component)?.gameObject;
            if (fuente == null)
            {
                Object copia = original.Copia();
                copia.name = original.name + "(Clone)";
                return copia;
            }
            var mapa = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            construyendo++;
            GameObject raiz = ClonarObjeto(fuente, null, mapa);
            raiz.name = fuente.name + "(Clone)";
            if (pos.HasValue) raiz.transform.position = pos.Value;
            if (rot.HasValue) raiz.transform.rotation = rot.Value;
            foreach (Object copia in mapa.Values)
                if (copia is MonoBehaviour m) Remapear(m, mapa);
            construyendo--;
            Despertar();
            return original is Component ? mapa[original] : raiz;
        }

        static GameObject ClonarObjeto(GameObject fuente, Transform padre, Dictionary<Object, Object> mapa)
        {
            GameObject go = new GameObject(fuente.name) { tag = fuente.tag, layer = fuente.layer };
            go.activoPropio = fuente.activoPropio;
            mapa[fuente] = go;
            if (fuente.transform is RectTransform) go.AddComponent(fuente.transform.GetType());
            go.transform.localPosition = fuente.transform.localPosition;
            go.transform.localRotation = fuente.transform.localRotation;
            go.transform.localScale = fuente.transform.localScale;
            if (padre != null) go.transform.SetParent(padre, false);
            mapa[fuente.transform] = go.transform;
            foreach (Component c in fuente.componentes.Skip(1))
            {
                if (c.destruido) continue;
                Component copia = (Component)c.Copia();
                copia.go = go;
                if (copia is MonoBehaviour m) { m.despertado = false; m.iniciado = false; }
                copia.TrasClonar();
                go.componentes.Add(copia);
                mapa[c] = copia;
                AlAgregar(copia);
            }
            foreach (Transform h in fuente.transform.hijos) ClonarObjeto(h.gameObject, go.transform, mapa);
            return go;
        }

        static void Remapear(MonoBehaviour m, Dictionary<Object, Object> mapa)
        {
            // Unity fixes up only serialized references in a clone, including those held in arrays
            // and lists. This stub changes every instance field whose type is an Object, private
            // ones included, but leaves arrays and lists pointing at the original's objects.
            for (Type t = m.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(m) is Object v && mapa.TryGetValue(v, out Object nuevo))
                        f.SetValue(m, nuevo);
        }

        // ---- physics ----

        static void Disparadores()
        {
            var colisionadores = objetos.Where(g => !g.destruido && g.activoEnJerarquia)
                .SelectMany(g => g.componentes.OfType<Collider>()).ToList();
            var ahora = new HashSet<(Collider, Collider)>();
            // Unity sends trigger messages only when one of the pair has a Rigidbody and the layer
            // collision matrix lets their layers touch, and it sends OnCollision messages for
            // solid pairs. This stub pairs any trigger with any collider on another object,
            // whatever their rigidbodies and layers.
            foreach (Collider a in colisionadores)
                foreach (Collider b in colisionadores)
                    if (a.isTrigger && a.gameObject != b.gameObject && (!b.isTrigger || a.GetHashCode() < b.GetHashCode())
                        && a.Limites().Cruza(b.Limites()))
                        ahora.Add((a, b));
            foreach (var p in ahora)
                Contacto(p, contactos.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var p in contactos.ToArray())
                if (!ahora.Contains(p)) Contacto(p, "OnTriggerExit");
            contactos.Clear();
            contactos.UnionWith(ahora);
        }

        static void Contacto((Collider, Collider) p, string mensaje)
        {
            if (!p.Item1.destruido && !p.Item2.destruido) Mensaje(p.Item1.gameObject, mensaje, p.Item2);
            if (!p.Item1.destruido && !p.Item2.destruido) Mensaje(p.Item2.gameObject, mensaje, p.Item1);
        }

        internal static IEnumerable<Collider> Colisionadores()
        {
            return objetos.Where(g => !g.destruido && g.activoEnJerarquia).SelectMany(g => g.componentes.OfType<Collider>()).ToList();
        }

        /// <summary>
        /// Unity also sends OnMouseEnter, OnMouseDown, OnMouseUp and OnMouseUpAsButton; this stub
        /// sends only OnMouseOver, OnMouseExit and OnMouseDrag.
        /// </summary>
        static void Raton()
        {
            Camera cam = Camera.main;
            GameObject sobre = null;
            RaycastHit hit;
            if (cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit, float.PositiveInfinity))
                sobre = hit.collider.gameObject;
            if (ratonSobre != null && ratonSobre != sobre) Mensaje(ratonSobre, "OnMouseExit");
            ratonSobre = sobre;
            if (sobre != null) Mensaje(sobre, "OnMouseOver");
            if (Input.GetMouseButtonDown(0)) ratonArrastre = sobre;
            if (!Input.GetMouseButton(0)) ratonArrastre = null;
            if (ratonArrastre != null) Mensaje(ratonArrastre, "OnMouseDrag");
        }

        // ---- host settings ----

        /// <summary>A touch as the device reports it.</summary>
        public static Touch Toque(int dedo, Vector2 posicion, TouchPhase fase, Vector2 delta = default(Vector2))
        {
            return new Touch(dedo, posicion, delta, fase);
        }
        /// <summary>The touches of the next frame (a still finger is set again each frame).</summary>
        public static void Toques(params Touch[] toques) { Input.toquesSiguientes = toques; }
        public static void Boton(string boton, bool pulsado) { Input.Fijar(Input.botones, boton, pulsado); }
        public static void Pantalla(int ancho, int alto) { Screen.ancho = ancho; Screen.alto = alto; }
        /// <summary>A collider's box (centre and size in its object's space).</summary>
        public static void Limites(Collider c, Vector3 centro, Vector3 tamano) { c.centro = centro; c.tamano = tamano; }
        /// <summary>A layer mask as the inspector sets one (bit n for layer n).</summary>
        public static LayerMask Mascara(int bits) { return new LayerMask { value = bits }; }
        public static void DuracionClip(Animation a, string clip, float segundos) { a.duraciones[clip] = segundos; }
        /// <summary>The root speed of a character's locomotion clips: walking at the blend parameter's
        /// 0.5, running at 1.</summary>
        public static void VelocidadRaiz(Animator a, string parametro, float andar, float correr)
        {
            a.parametroRaiz = parametro; a.velocidadAndar = andar; a.velocidadCorrer = correr;
        }
        public static void DuracionAudio(AudioClip clip, float segundos) { clip.duracion = segundos; }
        /// <summary>Names an Animator layer, so that its states hash as "Layer.State".</summary>
        public static void CapaAnimator(Animator a, int capa, string nombre) { a.capas[capa] = nombre; }
        /// <summary>The file where PlayerPrefs are kept.</summary>
        public static string ArchivoPreferencias { get { return PlayerPrefs.archivo; } set { PlayerPrefs.Abrir(value); } }
        /// <summary>Base URL (e.g. http://127.0.0.1:5080) that the game's web hosts point at.</summary>
        public static string ServidorJuego { get { return WWW.servidor; } set { WWW.servidor = value; } }
    }
}
