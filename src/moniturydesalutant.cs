/*
 * On every frame, checks each touch and, for each one ending over botonMonitury, instantiates
 * zombie at posZombie's position and rotation. Several touches ending together spawn several
 * copies.
 */
using System;
using UnityEngine;

[Serializable]
public class moniturydesalutant : MonoBehaviour
{
    public GUITexture botonMonitury;

    public GameObject zombie;

    public Transform posZombie;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        int indice = 0;
        Touch[] toques = Input.touches;
        for (int cantidad = ((Array)toques).Length; indice < cantidad; indice++)
            if (toques[indice].phase == TouchPhase.Ended && botonMonitury.HitTest(toques[indice].position))
                Instantiate(zombie, posZombie.position, posZombie.rotation);
    }

    public virtual void Main()
    {
    }
}
