/*
 * Moves hormiga1 horizontally among four stops chosen by clicking objects tagged pos14 to pos17,
 * and loads perder on contact with an enemigo. A click sets one of transicion[0] to [3]. tiempo
 * runs every 0.01 seconds, steps hormiga1 by 0.1 in x toward the matching posiciones entry, and
 * clears the flag on arrival. transicion[4], [5] and [6] record the last stop reached,
 * posiciones[0], [1] or [3], and choose the direction for the two middle stops. posiciones[0] is
 * reached by moving left and posiciones[3] by moving right.
 */
using UnityEngine;

public class seleccion2 : MonoBehaviour
{
    public GameObject hormiga1;
    public Vector3[] posiciones;
    public int contador;
    /// <summary>
    /// Entries 0 to 3 are pending moves and 4 to 6 record the last stop reached, so the inspector
    /// must size this to at least 7.
    /// </summary>
    public bool[] transicion;
    
    public virtual void Start() => InvokeRepeating("tiempo", 1, 0.01f);
    
    public virtual void Update()
    {
        if (Input.GetMouseButton(0))
            Seleccionar(Input.mousePosition);
    }
    
    public virtual void Seleccionar(Vector2 posicion)
    {
        RaycastHit hit;
        // This flag is local and resets on each call; it only lets the first matching tag of this
        // one hit set a flag.
        var actualizar1 = true;
        var miRayo = Camera.main.ScreenPointToRay(posicion);
        if (Physics.Raycast(miRayo, out hit, 100))
        {
            if (hit.transform.tag == "pos14" && actualizar1)
            {
                print("posicion 14");
                transicion[0] = true;
                actualizar1 = false;
            }
            if (hit.transform.tag == "pos15" && actualizar1)
            {
                print("posicion 15");
                transicion[1] = true;
                actualizar1 = false;
            }
            if (hit.transform.tag == "pos16" && actualizar1)
            {
                print("posicion 16");
                transicion[2] = true;
                actualizar1 = false;
            }
            if (hit.transform.tag == "pos17" && actualizar1)
            {
                print("posicion 17");
                transicion[3] = true;
                actualizar1 = false;
            }
        }
    }
    
    public virtual void tiempo()
    {
        bool actualizarlugar = true;
        if (transicion[0] == actualizarlugar)
        {
            if (!(hormiga1.transform.position.x <= posiciones[0].x))
            {
                var x = hormiga1.transform.position.x - 0.1f;
                var tmp = hormiga1.transform.position;
                tmp.x = x;
                hormiga1.transform.position = tmp;
            }
            if (!(hormiga1.transform.position.x > posiciones[0].x))
            {
                transicion[0] = false;
                transicion[5] = false;
                transicion[4] = true;
                transicion[6] = false;
            }
        }
        // With no braces, the else pairs with the inner transicion[4] check, so both branches run
        // only while transicion[1] is set.
        if (transicion[1] == actualizarlugar)
            if (transicion[4] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.x >= posiciones[1].x))
                {
                    var x1 = hormiga1.transform.position.x + 0.1f;
                    var tmp1 = hormiga1.transform.position;
                    tmp1.x = x1;
                    hormiga1.transform.position = tmp1;
                }
                // transicion[1] stays set here, so the else branch runs on the next tick: moving
                // from 0 toward 0.25, hormiga1 ends at about 0.3, then steps back to 0.2, and only
                // then is the flag cleared.
                if (!(hormiga1.transform.position.x < posiciones[1].x))
                {
                    transicion[4] = false;
                    transicion[5] = true;
                }
            }
            else
            {
                // Reached without coming from posiciones[0], it moves left; if it is already at or
                // left of the target, as at start with no flags, the flag clears at once.
                if (!(hormiga1.transform.position.x <= posiciones[1].x))
                {
                    var x2 = hormiga1.transform.position.x - 0.1f;
                    var tmp2 = hormiga1.transform.position;
                    tmp2.x = x2;
                    hormiga1.transform.position = tmp2;
                }
                if (!(hormiga1.transform.position.x > posiciones[1].x))
                {
                    transicion[1] = false;
                    transicion[5] = true;
                    transicion[6] = false;
                }
            }
        // One of flags 4, 5 or 6 must be set, or a pos16 click stays pending; each branch clears
        // only its own last-stop flag on arrival.
        if (transicion[2] == actualizarlugar)
        {
            if (transicion[5] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.x >= posiciones[2].x))
                {
                    var x3 = hormiga1.transform.position.x + 0.1f;
                    var tmp3 = hormiga1.transform.position;
                    tmp3.x = x3;
                    hormiga1.transform.position = tmp3;
                }
                if (!(hormiga1.transform.position.x < posiciones[2].x))
                {
                    transicion[2] = false;
                    transicion[5] = false;
                }
            }
            if (transicion[6] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.x <= posiciones[2].x))
                {
                    var x4 = hormiga1.transform.position.x - 0.1f;
                    var tmp4 = hormiga1.transform.position;
                    tmp4.x = x4;
                    hormiga1.transform.position = tmp4;
                }
                if (!(hormiga1.transform.position.x > posiciones[2].x))
                {
                    transicion[6] = false;
                    transicion[2] = false;
                }
            }
            // Coming from posiciones[0], it moves right, the same as when coming from
            // posiciones[1].
            if (transicion[4] == actualizarlugar)
            {
                if (!(hormiga1.transform.position.x >= posiciones[2].x))
                {
                    var x5 = hormiga1.transform.position.x + 0.1f;
                    var tmp5 = hormiga1.transform.position;
                    tmp5.x = x5;
                    hormiga1.transform.position = tmp5;
                }
                if (!(hormiga1.transform.position.x < posiciones[2].x))
                {
                    transicion[4] = false;
                    transicion[2] = false;
                }
            }
        }
        // Arrival at posiciones[3] marks it as the last stop, so the next move to pos15 or pos16
        // goes left.
        if (transicion[3] == actualizarlugar)
        {
            if (!(hormiga1.transform.position.x >= posiciones[3].x))
            {
                var x6 = hormiga1.transform.position.x + 0.1f;
                var tmp6 = hormiga1.transform.position;
                tmp6.x = x6;
                hormiga1.transform.position = tmp6;
            }
            if (!(hormiga1.transform.position.x < posiciones[3].x))
            {
                transicion[3] = false;
                transicion[6] = true;
                transicion[4] = false;
                transicion[5] = false;
            }
        }
    }
    
    /// <summary>
    /// Every trigger contact prints a message; only an enemigo tag loads perder.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        print("hola");
        if (other.gameObject.tag == "enemigo")
        {
            print("chau");
            Application.LoadLevel("perder");
        }
    }
    
    public virtual void OnTriggerStax(Collider other) {
        print("hola");
        if (other.gameObject.tag == "enemigo")
        {
            print("chau");
            Application.LoadLevel("perder");
        }
    }
    
    /// <summary>
    /// Leaving contact with an enemigo also loses.
    /// </summary>
    public virtual void OnTriggerExit(Collider other) {
        print("hola");
        if (other.gameObject.tag == "enemigo")
        {
            print("chau");
            Application.LoadLevel("perder");
        }
    }
}
