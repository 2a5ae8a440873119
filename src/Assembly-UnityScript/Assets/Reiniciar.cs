/*
 * Loads the scene named Inicio on any frame the left mouse button is held down.
 */
using UnityEngine;

public class Reiniciar : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            Application.LoadLevel("Inicio");
    }
}
