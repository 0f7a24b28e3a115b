// The host's part of a scene, as the engine would load it: placeholder objects that carry the
// components scripts ask of a scene object, and inspector fields filled with placeholders.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Escena
{
    /// <summary>An object with what a scene object of the HUD or a room is asked for: image, text,
    /// button, animations and sound. Art is a blank placeholder named after the object.</summary>
    public static GameObject Objeto(string nombre, GameObject padre = null, bool activo = true)
    {
        GameObject go = Motor.Objeto(nombre, padre);
        go.AddComponent<RectTransform>();
        go.AddComponent<Image>().sprite = Motor.Recurso<Sprite>(nombre);
        go.AddComponent<Text>();
        go.AddComponent<Button>();
        go.AddComponent<Animator>();
        go.AddComponent<Animation>();
        go.AddComponent<AudioSource>();
        go.SetActive(activo);
        return go;
    }

    public static void Objetos(params string[] nombres)
    {
        foreach (string n in nombres) Objeto(n);
    }

    /// <summary>A trigger box at a place, as the scene's colliders are.</summary>
    public static GameObject Disparador(string nombre, Vector3 posicion, Vector3 tamano)
    {
        GameObject go = Motor.Objeto(nombre);
        go.transform.position = posicion;
        BoxCollider c = go.AddComponent<BoxCollider>();
        c.isTrigger = true;
        Motor.Limites(c, Vector3.zero, tamano);
        return go;
    }

    /// <summary>Fills the inspector fields a scene left empty: engine objects and components with
    /// placeholders named after the field, assets with blank ones; arrays of them with n each.</summary>
    public static T Rellenar<T>(T script, int elementos = 9) where T : MonoBehaviour
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(script) is System.Array a && a.Length > 0) continue;
            if (f.GetValue(script) is UnityEngine.Object o && o != null) continue;
            Type tipo = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
            if (!typeof(UnityEngine.Object).IsAssignableFrom(tipo) || tipo.Assembly != typeof(GameObject).Assembly) continue;
            if (!f.FieldType.IsArray) { f.SetValue(script, Marcador(tipo, f.Name)); continue; }
            System.Array arr = System.Array.CreateInstance(tipo, elementos);
            for (int i = 0; i < elementos; i++) arr.SetValue(Marcador(tipo, f.Name + " " + i), i);
            f.SetValue(script, arr);
        }
        return script;
    }

    static UnityEngine.Object Marcador(Type tipo, string nombre)
    {
        if (tipo == typeof(GameObject)) return Objeto(nombre);
        if (typeof(Component).IsAssignableFrom(tipo))
        {
            GameObject go = Objeto(nombre);
            return go.GetComponent(tipo) ?? go.AddComponent(tipo);
        }
        return (UnityEngine.Object)typeof(Motor).GetMethod("Recurso").MakeGenericMethod(tipo).Invoke(null, new object[] { nombre });
    }
}
