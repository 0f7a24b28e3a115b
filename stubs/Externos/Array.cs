// Stand-in for UnityScript's dynamic array (UnityScript.Lang.Array).
using System.Collections;
using System.Collections.Generic;

namespace UnityScript.Lang
{
    public class Array : IEnumerable
    {
        readonly List<object> elementos = new List<object>();

        public Array() { }
        public Array(IEnumerable elementos) { foreach (object o in elementos) this.elementos.Add(o); }

        public int length { get { return elementos.Count; } }

        public int Push(object valor) { elementos.Add(valor); return elementos.Count; }

        public void RemoveAt(int i) { elementos.RemoveAt(i); }

        public object this[int i] { get { return elementos[i]; } set { elementos[i] = value; } }

        public IEnumerator GetEnumerator() { return elementos.GetEnumerator(); }
    }
}
