/*
 * Launches three objects in a repeating sequence, one tick every 0.05 seconds. obj[1] slides right
 * and obj[2] and obj[0] slide left, 0.2 in x per tick, from their current x to final1; each is
 * then hidden and its x is set back to inicial. tiempo counts ticks in contador. Ticks 100, 200
 * and 300 launch obj[1], obj[2] and obj[0] by setting their turnos flag, which keeps the move
 * running on later ticks. When obj[0] finishes, contador goes back to 99 and the sequence starts
 * again. obj, turnos, inicial and final1 each need at least three entries.
 */
using UnityEngine;

public class enemigogeneral : MonoBehaviour
{
    public Vector3[] inicial;
    public Vector3[] final1;
    public GameObject[] obj;
    public bool[] turnos;
    /// <summary>
    /// Tick count that drives the launches; it stops at 400, so if obj[0] never finishes, no
    /// further launches happen.
    /// </summary>
    public int contador;
    
    public virtual void Start() {
        obj[0].SetActive(true);
        InvokeRepeating("tiempo", 1, 0.05f);
    }
    
    public virtual void Update() {
    }
    
    public virtual void tiempo() {
        bool actualizar = true;
        if (contador < 400)
            contador++;
        if (contador == 100)
        {
            obj[1].SetActive(true);
            turnos[1] = true;
        }
        if (turnos[1] == actualizar)
        {
            // The step and the arrival check run in the same tick: from x 0 toward final1[1].x of
            // 1.1, six steps reach about 1.2, which passes the check and resets at once; only x is
            // reset, y and z keep their values.
            if (!(obj[1].transform.position.x >= final1[1].x))
            {
                var x = obj[1].transform.position.x + 0.2f;
                var tmp = obj[1].transform.position;
                tmp.x = x;
                obj[1].transform.position = tmp;
            }
            if (!(obj[1].transform.position.x < final1[1].x))
            {
                obj[1].SetActive(false);
                turnos[1] = false;
                var x1 = inicial[1].x;
                var tmp1 = obj[1].transform.position;
                tmp1.x = x1;
                obj[1].transform.position = tmp1;
            }
        }
        if (contador == 200)
        {
            obj[2].SetActive(true);
            turnos[2] = true;
        }
        if (turnos[2] == actualizar)
        {
            if (!(obj[2].transform.position.x <= final1[2].x))
            {
                var x2 = obj[2].transform.position.x - 0.2f;
                var tmp2 = obj[2].transform.position;
                tmp2.x = x2;
                obj[2].transform.position = tmp2;
            }
            if (!(obj[2].transform.position.x > final1[2].x))
            {
                obj[2].SetActive(false);
                turnos[2] = false;
                var x3 = inicial[2].x;
                var tmp3 = obj[2].transform.position;
                tmp3.x = x3;
                obj[2].transform.position = tmp3;
            }
        }
        if (contador == 300)
        {
            obj[0].SetActive(true);
            turnos[0] = true;
        }
        if (turnos[0] == actualizar)
        {
            if (!(obj[0].transform.position.x <= final1[0].x))
            {
                var x4 = obj[0].transform.position.x - 0.2f;
                var tmp4 = obj[0].transform.position;
                tmp4.x = x4;
                obj[0].transform.position = tmp4;
            }
            if (!(obj[0].transform.position.x > final1[0].x))
            {
                obj[0].SetActive(false);
                turnos[0] = false;
                var x5 = inicial[0].x;
                var tmp5 = obj[0].transform.position;
                tmp5.x = x5;
                obj[0].transform.position = tmp5;
                // The next tick raises contador to 100, which launches obj[1] again and restarts
                // the cycle.
                contador = 99;
            }
        }
    }
}
