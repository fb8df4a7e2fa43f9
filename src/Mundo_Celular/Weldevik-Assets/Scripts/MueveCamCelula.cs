using UnityEngine;
using UnityEngine.XR;

public class MueveCamCelula : MonoBehaviour
{

    int velocidad;
    int numeroWay ;
    private bool haycamino;
    private GameObject cam;
    FadeUI fader;

    void Start()
    {


        fader = GameObject.Find("DontDestroy").GetComponent<FadeUI>();

        XRSettings.renderViewportScale = 1.0f;
        haycamino = true;
        numeroWay = 1;
        velocidad = 1;
        cam = GameObject.Find("Punto1");
    }

    // Update is called once per frame
    void Update()
    {

        if (haycamino && cam != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, cam.transform.position, Time.deltaTime * velocidad);
            if (transform.position == cam.transform.position)
            {
                numeroWay++;
                cam = GameObject.Find("Punto" + numeroWay);
                print(cam);
                if (cam == null)
                {
                    haycamino = false;
                }
            }

        }
        else
        {
            fader.ChangeScene("cloroplasto");
        }
    }
}
