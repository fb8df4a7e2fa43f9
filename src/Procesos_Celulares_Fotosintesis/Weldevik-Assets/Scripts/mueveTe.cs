/*
 * Keeps an electron idle until muevete43 or muevete47 picks its route. It then moves the electron
 * at three units per second through points named ptoE43-0, ptoE43-1 and so on (or the 47 set), and
 * destroys the object when the next point is missing. lanzaElect and lanzaElect2 are what call
 * these methods.
 */
using UnityEngine;

public class mueveTe : MonoBehaviour
{

    private int numeroWay;
    private float velocidad;
    private bool haycamino;
    private GameObject pto;
    private int numObjetivo;
    private bool activado;

    // Use this for initialization
    void Start()
    {
        velocidad = 3.0f;
        activado = false;
        haycamino = true;
        numeroWay = 0;
    }

    // Update is called once per frame
    void Update()

    {
        // Before activation pto is null, so this gate is what stops the else branch from
        // destroying the object straight away.
        if(activado)
        {
            if (haycamino && pto != null)
            {
                this.transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
                if (transform.position == pto.transform.position)
                {
                    numeroWay++;
                    // The name joins the route and the index. For example, route 47 arriving at
                    // its point 2 looks up ptoE47-3.
                    pto = GameObject.Find("ptoE" + numObjetivo + "-" + numeroWay);
                    if (pto == null)
                    {
                        haycamino = false;
                    }
                }
            }
            else
            {
                Destroy(this.gameObject);
            }
        }
    }

    public void muevete43()
    {
        numObjetivo = 43;
        // If this first point is missing, pto stays null and the next Update destroys the object.
        pto = GameObject.Find("ptoE43" + "-0");
        activado = true;
    }

    public void muevete47()
    {
        numObjetivo = 47;
        pto = GameObject.Find("ptoE47" + "-0");
        activado = true;
    }

    /// <summary>
    /// Takes one step of the same walk as Update, logging positions, and returns whether points
    /// remain. It does not check activado.
    /// </summary>
    bool Mueve()
    {
        

        if (haycamino && pto != null)
        {
            this.transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
            print(transform.position);
            print(pto.transform.position);
            if (transform.position == pto.transform.position)
            {
                numeroWay++;
                pto = GameObject.Find("ptoE"+ numObjetivo + "-" + numeroWay);
                print("ptoE" + numObjetivo + "-" + numeroWay);
                if (pto == null)
                {
                    haycamino = false;
                }
            }

        }
        print("fin43");

        return haycamino;
    }
}
