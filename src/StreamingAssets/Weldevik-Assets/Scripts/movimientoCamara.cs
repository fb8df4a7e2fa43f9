/*
 * Each frame, steps the object straight toward puntoFlor by a fixed distance of speed, not scaled
 * by frame time, while its x is more than 0.1 above the target's x.
 */
using UnityEngine;

public class movimientoCamara : MonoBehaviour
{

    public GameObject puntoFlor;

    public float speed;



    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        movimientoCamaraFuncion();

    }

    void movimientoCamaraFuncion()
    {
        Vector3 direction = puntoFlor.transform.position - transform.position;
        // Normalizing makes each step exactly speed units long. For example, speed 0.05 moves 0.05
        // units per frame whatever the remaining distance.
        direction = direction.normalized;
        if (transform.position.x > (puntoFlor.transform.position.x + 0.1f))
        {
            transform.position = transform.position + direction * speed;
        }
        else { }

    }
}
