/*
 * Moves hormiga1 vertically between three stops chosen by clicking objects tagged pos2, pos5 and
 * pos8, and loads perder when it touches an enemigo. A click sets transicion[0], [1] or [2].
 * tiempo runs every 0.01 seconds, steps hormiga1 by 0.1 in y toward the matching posiciones entry,
 * and clears the flag on arrival. transicion[3] and [4] record whether the last end stop reached
 * was posiciones[0] or posiciones[2], which decides the direction toward the middle stop.
 */
using UnityEngine;

public class seleccion : MonoBehaviour
{
    public GameObject hormiga1;
    public Vector3[] posiciones;
    public int contador;
    /// <summary>
    /// Entries 0 to 2 are pending moves to each stop and 3 and 4 record the last end stop reached,
    /// so the inspector must size this to at least 5.
    /// </summary>
    public bool[] transicion;
    
    public virtual void Start() => InvokeRepeating("tiempo", 1, 0.01f);
    
    public virtual void Update()
    {
        // This runs every frame the button is held, so a single held click keeps setting the same
        // flag.
        if (Input.GetMouseButton(0))
            Seleccionar(Input.mousePosition);
    }
    
    public virtual void Seleccionar(Vector2 posicion)
    {
        RaycastHit hit;
        var miRayo = Camera.main.ScreenPointToRay(posicion);
        // Only hits within 100 units count. The flags are independent, so several stops can be
        // pending at once and all act in the same tick.
        if (Physics.Raycast(miRayo, out hit, 100))
        {
            if (hit.transform.tag == "pos2")
            {
                print("posicion 2");
                transicion[0] = true;
            }
            if (hit.transform.tag == "pos5")
            {
                print("posicion 5");
                transicion[1] = true;
            }
            if (hit.transform.tag == "pos8")
            {
                print("posicion 8");
                transicion[2] = true;
            }
        }
    }
    
    public virtual void tiempo()
    {
        bool actualizarlugar = true;
        if (transicion[0] == actualizarlugar)
        {
            // Steps of 0.1 stop at the first y at or past the target without snapping to it: from
            // 0 toward 0.25 it ends near 0.3.
            if (!(hormiga1.transform.position.y >= posiciones[0].y))
            {
                var y = hormiga1.transform.position.y + 0.1f;
                var tmp = hormiga1.transform.position;
                tmp.y = y;
                hormiga1.transform.position = tmp;
            }
            if (!(hormiga1.transform.position.y < posiciones[0].y))
            {
                transicion[0] = false;
                transicion[3] = true;
                transicion[4] = false;
            }
        }
        // If neither 3 nor 4 is set, as at start or right after reaching the middle, a pos5 click
        // stays pending until an end stop is reached.
        if (transicion[1] == actualizarlugar)
        {
            if (transicion[3] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.y <= posiciones[1].y))
                {
                    var y1 = hormiga1.transform.position.y - 0.1f;
                    var tmp1 = hormiga1.transform.position;
                    tmp1.y = y1;
                    hormiga1.transform.position = tmp1;
                }
                if (!(hormiga1.transform.position.y > posiciones[1].y))
                {
                    transicion[1] = false;
                    transicion[3] = false;
                }
            }
            if (transicion[4] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.y >= posiciones[1].y))
                {
                    var y2 = hormiga1.transform.position.y + 0.1f;
                    var tmp2 = hormiga1.transform.position;
                    tmp2.y = y2;
                    hormiga1.transform.position = tmp2;
                }
                if (!(hormiga1.transform.position.y < posiciones[1].y))
                {
                    transicion[1] = false;
                    transicion[4] = false;
                }
            }
        }
        if (transicion[2] == actualizarlugar)
        {
            if (!(hormiga1.transform.position.y <= posiciones[2].y))
            {
                var y3 = hormiga1.transform.position.y - 0.1f;
                var tmp3 = hormiga1.transform.position;
                tmp3.y = y3;
                hormiga1.transform.position = tmp3;
            }
            if (!(hormiga1.transform.position.y > posiciones[2].y))
            {
                transicion[2] = false;
                transicion[4] = true;
                transicion[3] = false;
            }
        }
    }
    
    /// <summary>
    /// Enemy contact loses whether the collider is entering, staying in or leaving the trigger.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "enemigo")
            Application.LoadLevel("perder");
    }
    
    public virtual void OnTriggerStay(Collider other) {
        if (other.gameObject.tag == "enemigo")
            Application.LoadLevel("perder");
    }
    
    public virtual void OnTriggerExit(Collider other) {
        if (other.gameObject.tag == "enemigo")
            Application.LoadLevel("perder");
    }
}
