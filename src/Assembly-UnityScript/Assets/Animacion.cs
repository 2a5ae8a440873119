/*
 * Alternates two images every 0.05 seconds after a one-second delay, driven by the counter in
 * tiempo.
 */
using UnityEngine;

public class Animacion : MonoBehaviour
{
    public GameObject imagen1;
    public GameObject imagen2;
    public int contador;
    
    public virtual void Start() => InvokeRepeating("tiempo", 1, 0.05f);
    
    public virtual void tiempo()
    {
        // From 0, tick one reaches 1 (shows imagen2, resets to -1) and tick two reaches 0 (shows
        // imagen1); a starting value of 2 or more freezes both images.
        if (contador <= 2)
            contador++;
        if (contador == 0)
        {
            imagen1.SetActive(true);
            imagen2.SetActive(false);
        }
        if (contador == 1)
        {
            imagen2.SetActive(true);
            imagen1.SetActive(false);
            contador = -1;
        }
    }
}
