// Stand-in for the Unity 4.6 engine: colliders as boxes, raycasts and linecasts against them.
using System;

namespace UnityEngine
{
    /// <summary>An axis-aligned box in world space.</summary>
    internal struct Caja
    {
        internal Vector3 min, max;

        internal bool Cruza(Caja o)
        {
            return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
        }

        /// <summary>Distance along the ray where it enters the box, or -1; as in Unity, a ray that
        /// starts inside the box does not hit it.</summary>
        internal float Rayo(Vector3 o, Vector3 d)
        {
            if (Cruza(new Caja { min = o, max = o })) return -1;
            float t0 = 0, t1 = float.PositiveInfinity;
            float[] oo = { o.x, o.y, o.z }, dd = { d.x, d.y, d.z }, mn = { min.x, min.y, min.z }, mx = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(dd[i]) < 1e-8f)
                {
                    if (oo[i] < mn[i] || oo[i] > mx[i]) return -1;
                    continue;
                }
                float a = (mn[i] - oo[i]) / dd[i], b = (mx[i] - oo[i]) / dd[i];
                if (a > b) { float t = a; a = b; b = t; }
                t0 = Math.Max(t0, a); t1 = Math.Min(t1, b);
                if (t0 > t1) return -1;
            }
            return t0;
        }
    }

    public class Collider : Component
    {
        internal Vector3 centro = Vector3.zero;
        internal Vector3 tamano = new Vector3(1, 1, 1);

        public bool isTrigger { get; set; }

        /// <summary>
        /// Every collider is an axis-aligned box that ignores rotation, capsules and controllers
        /// included; Unity uses oriented boxes and rounded capsules.
        /// </summary>
        internal Caja Limites()
        {
            Vector3 c = transform.PuntoAMundo(centro);
            Vector3 e = Vector3.Abs(Vector3.Escalar(transform.escalaGlobal, tamano)) / 2f;
            return new Caja { min = c - e, max = c + e };
        }
    }

    public class BoxCollider : Collider { }
    public class CapsuleCollider : Collider { public CapsuleCollider() { tamano = new Vector3(1, 2, 1); } }
    public class CharacterController : Collider { public CharacterController() { tamano = new Vector3(1, 2, 1); } }

    public struct RaycastHit
    {
        internal Collider col;
        internal Vector3 punto;
        internal float dist;

        public Collider collider { get { return col; } }
        public Vector3 point { get { return punto; } }
        public float distance { get { return dist; } }
        public Rigidbody rigidbody { get { return col != null ? col.GetComponent<Rigidbody>() : null; } }
    }

    public static class Physics
    {
        const int IgnorarRayos = 1 << 2;

        static bool Lanzar(Vector3 origen, Vector3 direccion, float distancia, int mascara, out RaycastHit hit)
        {
            hit = new RaycastHit();
            Vector3 d = direccion.Normalizado;
            float mejor = float.PositiveInfinity;
            foreach (Collider c in Motor.Colisionadores())
            {
                if ((mascara & (1 << c.gameObject.layer)) == 0) continue;
                float t = c.Limites().Rayo(origen, d);
                if (t < 0 || t > distancia || t >= mejor) continue;
                mejor = t;
                hit = new RaycastHit { col = c, dist = t, punto = origen + d * t };
            }
            return hit.col != null;
        }

        public static bool Raycast(Ray rayo, out RaycastHit hit, float distancia)
        {
            return Lanzar(rayo.origin, rayo.direction, distancia, ~IgnorarRayos, out hit);
        }

        public static bool Raycast(Vector3 origen, Vector3 direccion, out RaycastHit hit)
        {
            return Lanzar(origen, direccion, float.PositiveInfinity, ~IgnorarRayos, out hit);
        }

        public static bool Linecast(Vector3 inicio, Vector3 fin, out RaycastHit hit)
        {
            return Linecast(inicio, fin, out hit, ~IgnorarRayos);
        }

        public static bool Linecast(Vector3 inicio, Vector3 fin, out RaycastHit hit, int mascara)
        {
            return Lanzar(inicio, fin - inicio, Vector3.Distance(inicio, fin), mascara, out hit);
        }
    }
}
