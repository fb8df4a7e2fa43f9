/*
 * Once activate is true, fades in the Image on the same object: alpha is set to elapsed time over
 * duracion, rising linearly to 1 and held there, with red, green and blue kept.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomFadeAnim : MonoBehaviour
{
    public bool activate;
    public float duracion = 1.0f;

    Image imagen;
    float tiempo;

    void Start()
    {
        imagen = GetComponent<Image>();
    }

    void Update()
    {
        if (activate && tiempo < duracion)
        {
            tiempo = tiempo + Time.deltaTime;
            if (tiempo > duracion)
            {
                tiempo = duracion;
            }
            Color c = imagen.color;
            imagen.color = new Color(c.r, c.g, c.b, tiempo / duracion);
        }
    }
}
