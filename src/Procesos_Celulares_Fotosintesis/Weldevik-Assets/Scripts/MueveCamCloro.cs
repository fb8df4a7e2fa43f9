/*
 * Carries the object through Punto1, Punto2 and onward at three units per second with the viewport
 * at 0.9 scale. When the next point is missing, it asks FadeUI to load the corte scene, and it
 * keeps asking on every frame after that.
 */
using UnityEngine;
using UnityEngine.XR;

public class MueveCamCloro : MonoBehaviour
{

    int velocidad;
    int numeroWay;
    private bool haycamino;
    private GameObject pto;
    FadeUI fader;

    void Start()
    {
        fader = GameObject.Find("DontDestroy").GetComponent<FadeUI>();

        XRSettings.renderViewportScale = 0.9f;
        haycamino = true;
        // Counting starts at 0 while the first target is Punto1, so arriving there looks up Punto1
        // again. The object is already on it, so the next frame moves on to Punto2.
        numeroWay = 0;
        velocidad = 3;
        pto = GameObject.Find("Punto1");

		
    }

	// Update is called once per frame
    void Update()
    {
        //MOVIMIENTO DE LA CAMARA
        if (haycamino && pto != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
            if (transform.position == pto.transform.position)
            {
                numeroWay++;
                pto = GameObject.Find("Punto" + numeroWay);
                if (pto == null)
                {
                    haycamino = false;
                }
            }

        }
        else
        {
            fader.ChangeScene("corte");
        }
    }
}
