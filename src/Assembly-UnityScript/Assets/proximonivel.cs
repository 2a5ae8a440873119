/*
 * Counts one per second after a one-second delay; at the 21st tick it switches from camara1 to
 * camara2 and shows nivel2.
 */
using UnityEngine;

public class proximonivel : MonoBehaviour
{
    public int contador;
    public GameObject camara1;
    public GameObject camara2;
    public GameObject nivel2;
    
    public virtual void Start() => InvokeRepeating("tiempo", 1, 1);
    
    public virtual void tiempo()
    {
        // The count holds at 21, so the switch is applied again every later second.
        if (contador <= 20)
            contador++;
        if (contador == 21)
        {
            camara1.SetActive(false);
            camara2.SetActive(true);
            nivel2.SetActive(true);
        }
    }
    public virtual void Update() {
    }
}
