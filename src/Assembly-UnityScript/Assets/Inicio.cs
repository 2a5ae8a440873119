/*
 * Loads the scene named nivel on any frame the left mouse button is held down.
 */
using UnityEngine;

public class Inicio : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            Application.LoadLevel("nivel");
    }
}
