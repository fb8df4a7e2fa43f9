/*
 * Moves the object through Punto1, Punto2 and onward at the speed set in the inspector, in whole
 * units per second. After the last point it finds, it asks FadeUI to load the celula scene and
 * repeats that request every frame.
 */
using UnityEngine;
using UnityEngine.XR;

public class MueveCam : MonoBehaviour
{

    public int velocidad;
    public int numeroWay;
	private bool haycamino;
    private GameObject pto;
    FadeUI fader;

    void Start()
    {
        

        fader = GameObject.Find("DontDestroy").GetComponent<FadeUI>();

        XRSettings.renderViewportScale = 1.0f;
		haycamino = true;
        // Start overwrites any inspector value here, so the path always begins at Punto1.
        // velocidad keeps its inspector value, and zero means no movement.
        numeroWay = 1;
        pto = GameObject.Find("Punto1");
	}

	// Update is called once per frame
	void Update () {

		if (haycamino && pto != null)
		{
            transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
            if (transform.position == pto.transform.position)
            {
                numeroWay++;
                pto=GameObject.Find("Punto" + numeroWay);
                print(pto);
                if (pto == null)
                {
                    haycamino = false;
                }
            }
            
		}
		else
        {
            fader.ChangeScene("celula");
        }
	}
}
