/*
 * Moves through ptoD0, ptoD1 and onward at one unit per second. After the last found point, it
 * requests a 47 electron from lanzaElect on lanzador and destroys itself.
 */
using UnityEngine;

public class mueveFotonD : MonoBehaviour
{

    int velocidad;
    int numeroWay;
    private bool haycamino;
    private GameObject pto;
    private GameObject lanza;

    // Use this for initialization
    void Start()
    {

        haycamino = true;
        numeroWay = 0;
        velocidad = 1;
        // If ptoD0 does not exist, the first frame goes straight to the launch request.
        pto = GameObject.Find("ptoD0");
    }

    // Update is called once per frame
    void Update()

    {
        if (haycamino && pto != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
            if (transform.position == pto.transform.position)
            {
                numeroWay++;
                pto = GameObject.Find("ptoD" + numeroWay);
                if (pto == null)
                {
                    haycamino = false;
                }
            }

        }
        else
        {
            lanza = GameObject.Find("lanzador");
            if (lanza.GetComponent<lanzaElect>() != null)
            {
                lanza.GetComponent<lanzaElect>().lanza47();

            }
            // Because the destroy ends this object's updates after the current frame, only one
            // lanza47 call is made.
            Destroy(this.gameObject);
        }
    }
}
