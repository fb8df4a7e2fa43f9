/*
 * Glides the camera through ptoCam0, ptoCam1 and onward, and each frame, separately, pushes a set
 * of oxygen objects forward. The path speed starts at 0.2 units per second and doubles once; when
 * no next point exists, the camera just stays put. The object named O2 moves every frame. How many
 * of the ten numbered O objects move is decided each frame by the o2mov value of the Hidrolisis
 * component.
 */
using UnityEngine;
using UnityEngine.XR;

public class MueveCamReacc : MonoBehaviour
{
    int numeroWay;
    int numO;
    /// <summary>
    /// Path speed in units per second; it is a float so it can hold 0.2 and its doubled value.
    /// </summary>
    float velocidad;
    private bool haycamino;
    private GameObject pto;
    Hidrolisis hidroli;
    /// <summary>
    /// These are looked up once in Start by exact name. If a name is absent, the field is null, and
    /// the switch case that moves it throws.
    /// </summary>
    GameObject o1;
    GameObject o2;
    GameObject o3;
    GameObject o4;
    GameObject o5;
    GameObject o6;
    GameObject o7;
    GameObject o8;
    GameObject o9;
    GameObject o10;
    GameObject oSint;


    void Start()
    {
        XRSettings.renderViewportScale = 0.9f;
        haycamino = true;
        numeroWay = 0;
        velocidad = 0.2f ;
        pto = GameObject.Find("ptoCam0");

        hidroli = GameObject.Find("Hidrolisis").GetComponent<Hidrolisis>();
        o1 = GameObject.Find("O(1)");
        o2 = GameObject.Find("O(2)");
        o3 = GameObject.Find("O(3)");
        o4 = GameObject.Find("O(4)");
        o5 = GameObject.Find("O(5)");
        o6 = GameObject.Find("O(6)");
        o7 = GameObject.Find("O(7)");
        o8 = GameObject.Find("O(8)");
        o9 = GameObject.Find("O(9)");
        o10 = GameObject.Find("O(10)");

        oSint = GameObject.Find("O2");
    }

    // Update is called once per frame
    void Update()
    {
        if (haycamino && pto != null)
        {
            transform.position = Vector3.MoveTowards(transform.position, pto.transform.position, Time.deltaTime * velocidad);
            // MoveTowards stops exactly on the target when within one step, so equality marks
            // arrival.
            if (transform.position == pto.transform.position)
            {
                numeroWay++;
                pto = GameObject.Find("ptoCam" + numeroWay);
                // This is checked after the increment. Arriving at ptoCam1 sets numeroWay to 2, so
                // the leg to ptoCam2 and every later leg run at 0.4 units per second.
                if (numeroWay == 2)
                {
                    velocidad = velocidad * 2;
                }
                if (pto == null)
                {
                    haycamino = false;
                }
            }

        }
        else
        {

        }
        // This call sits outside the path branch, so the oxygen objects keep moving after the
        // camera has stopped.
        MueveO2();
    }

    void MueveO2()
    {
        // Each object moved here travels one unit per second along its forward axis, scaled by
        // frame time.
        oSint.transform.Translate(Vector3.forward * Time.deltaTime);

        // Only the values 2, 4, 6, 8 and 10 move anything: each moves O(1) through O(n) for that
        // n. Any other value leaves them still.
        switch (hidroli.o2mov)
        {
            case 2:
                // Without a Space argument, Translate uses the object's own axes, so these two
                // follow their local forward, while every later case moves along world forward.
                o2.transform.Translate(Vector3.forward * Time.deltaTime);
                o1.transform.Translate(Vector3.forward * Time.deltaTime);
                break;

            case 4:
                o2.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o1.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o3.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o4.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                break;



            case 6:
                o2.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o1.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o3.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o4.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o5.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o6.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                break;

            case 8:
                o2.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o1.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o3.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o4.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o5.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o6.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o7.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o8.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                break;


            case 10:
                o2.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o1.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o3.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o4.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o5.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o6.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o7.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o8.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o9.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                o10.transform.Translate(Vector3.forward * Time.deltaTime, Space.World);
                break;
        }




    }

    
}
