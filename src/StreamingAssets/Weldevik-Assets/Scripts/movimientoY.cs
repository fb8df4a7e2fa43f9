using UnityEngine;

/// <summary>
/// D1 objects move while z is above 0 and the others while z is below 4, both by velocidad per
/// frame along local z.
/// </summary>
public class movimientoY : MonoBehaviour
{

    public float velocidad;
    public bool  esD1; 

    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()

    {
        if (this.gameObject.transform.position.z > 0f & esD1)

        {
            transform.Translate(0, 0, velocidad);

        }

        if (this.gameObject.transform.position.z < 4f & !esD1)
        {
            transform.Translate(0, 0, velocidad);
        }




    }
}
