/*
 * Drops four objects one after another, lowering each by 0.1 in y per 0.05-second tick toward
 * final1, and loads the perder scene if one gets there. tiempo counts ticks in contador and starts
 * obj[1], obj[2], obj[3] and obj[0] at ticks 100, 200, 300 and 400 by setting their turnos flag.
 * OnTriggerEnter runs on trigger contact with an object tagged gota1 to gota4; it hides that drop
 * and returns it to its inicial y before it lands. Clearing obj[0] sets contador back to 99, which
 * restarts the sequence.
 */
using UnityEngine;

public class gotadeagua : MonoBehaviour
{
    public Vector3[] inicial;
    public Vector3[] final1;
    public GameObject[] obj;
    public bool[] turnos;
    public int contador;
    
    public virtual void Start() {
        obj[0].SetActive(true);
        InvokeRepeating("tiempo", 1, 0.05f);
    }
    
    public virtual void Update() {
    }
    
    public virtual void tiempo() {
        bool actualizar = true;
        // There is no cap here: if obj[0] is never cleared, contador runs on past 400 and no drop
        // is started again.
        contador++;
        if (contador == 100)
        {
            obj[1].SetActive(true);
            turnos[1] = true;
            print("aca estoy" + turnos[1]);
            // Stops obj[0], which has been shown since Start, from moving until tick 400 sets its
            // flag again.
            turnos[0] = false;
        }
        if (turnos[1] == actualizar)
        {
            // From y 2 toward final1[1].y of 1.45, ticks lower it to 1.9, 1.8 and so on down to
            // 1.4; 1.4 passes the check below, and that same tick loses.
            if (!(obj[1].transform.position.y <= final1[1].y))
            {
                var y = obj[1].transform.position.y - 0.1f;
                var tmp = obj[1].transform.position;
                tmp.y = y;
                obj[1].transform.position = tmp;
            }
            // Reaching the floor loses: perder is requested, and the reset lines after it still
            // run in this call.
            if (!(obj[1].transform.position.y > final1[1].y))
            {
                Application.LoadLevel("perder");
                obj[1].SetActive(false);
                turnos[1] = false;
                var y1 = inicial[1].y;
                var tmp1 = obj[1].transform.position;
                tmp1.y = y1;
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
            if (!(obj[2].transform.position.y <= final1[2].y))
            {
                var y2 = obj[2].transform.position.y - 0.1f;
                var tmp2 = obj[2].transform.position;
                tmp2.y = y2;
                obj[2].transform.position = tmp2;
            }
            if (!(obj[2].transform.position.y > final1[2].y))
            {
                Application.LoadLevel("perder");
                obj[2].SetActive(false);
                turnos[2] = false;
                var y3 = inicial[2].y;
                var tmp3 = obj[2].transform.position;
                tmp3.y = y3;
                obj[2].transform.position = tmp3;
            }
        }
        if (contador == 300)
        {
            obj[3].SetActive(true);
            turnos[3] = true;
        }
        if (turnos[3] == actualizar)
        {
            if (!(obj[3].transform.position.y <= final1[3].y))
            {
                var y4 = obj[3].transform.position.y - 0.1f;
                var tmp4 = obj[3].transform.position;
                tmp4.y = y4;
                obj[3].transform.position = tmp4;
            }
            if (!(obj[3].transform.position.y > final1[3].y))
            {
                Application.LoadLevel("perder");
                obj[3].SetActive(false);
                turnos[3] = false;
                var y5 = inicial[3].y;
                var tmp5 = obj[3].transform.position;
                tmp5.y = y5;
                obj[3].transform.position = tmp5;
            }
        }
        if (contador == 400)
        {
            obj[0].SetActive(true);
            turnos[0] = true;
        }
        if (turnos[0] == actualizar)
        {
            if (!(obj[0].transform.position.y <= final1[0].y))
            {
                var y6 = obj[0].transform.position.y - 0.1f;
                var tmp6 = obj[0].transform.position;
                tmp6.y = y6;
                obj[0].transform.position = tmp6;
            }
            if (!(obj[0].transform.position.y > final1[0].y))
            {
                Application.LoadLevel("perder");
                obj[0].SetActive(false);
                turnos[0] = false;
                var y7 = inicial[0].y;
                var tmp7 = obj[0].transform.position;
                tmp7.y = y7;
                obj[0].transform.position = tmp7;
                // The next tick makes contador 100, which starts obj[1] again.
                contador = 99;
            }
        }
    }
    /// <summary>
    /// Tags map to slots as gota1 to obj[0], gota2 to obj[1], gota3 to obj[2] and gota4 to obj[3].
    /// Each hides the drop, clears its flag and puts y back at inicial, so it never counts as
    /// reaching the floor.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "gota2")
        {
            obj[1].SetActive(false);
            turnos[1] = false;
            var y = inicial[1].y;
            var tmp = obj[1].transform.position;
            tmp.y = y;
            obj[1].transform.position = tmp;
        }
        if (other.gameObject.tag == "gota1")
        {
            obj[0].SetActive(false);
            turnos[0] = false;
            var y1 = inicial[0].y;
            var tmp1 = obj[0].transform.position;
            tmp1.y = y1;
            obj[0].transform.position = tmp1;
            // Catching obj[0], the last drop of the cycle, restarts the sequence at tick 100 on
            // the next tiempo call.
            contador = 99;
        }
        if (other.gameObject.tag == "gota3")
        {
            obj[2].SetActive(false);
            turnos[2] = false;
            var y2 = inicial[2].y;
            var tmp2 = obj[2].transform.position;
            tmp2.y = y2;
            obj[2].transform.position = tmp2;
        }
        if (other.gameObject.tag == "gota4")
        {
            obj[3].SetActive(false);
            turnos[3] = false;
            var y3 = inicial[3].y;
            var tmp3 = obj[3].transform.position;
            tmp3.y = y3;
            obj[3].transform.position = tmp3;
        }
    }
    public virtual void OnTriggerStax(Collider other) {
    }
    public virtual void OnTriggerExit(Collider other) {
    }
}
