using UnityEngine;

public class movimientoZ : MonoBehaviour
{

    public float velocidad;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Moves velocidad units per frame along local x; the step does not scale with frame time.
        transform.Translate(velocidad, 0, 0);



    }
}
