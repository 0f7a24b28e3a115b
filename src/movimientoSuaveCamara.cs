/*
 * Declares a component whose only method, Main, has an empty body.
 */
using System;
using UnityEngine;

[Serializable]
public class movimientoSuaveCamara : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
