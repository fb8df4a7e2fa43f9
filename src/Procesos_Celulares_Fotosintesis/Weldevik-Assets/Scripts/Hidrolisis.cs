using UnityEngine;

public class Hidrolisis : MonoBehaviour
{
    public float intervalo = 2.0f;

    // Atomos de oxigeno liberados: dos por cada O2, hasta los diez que hay
    public int o2mov;

    float tiempo;

    void Update()
    {
        tiempo = tiempo + Time.deltaTime;
        if (tiempo >= intervalo && o2mov < 10)
        {
            // Subtracting keeps the leftover time, so releases stay one intervalo apart even when
            // frames are uneven.
            tiempo = tiempo - intervalo;
            o2mov = o2mov + 2;
        }
    }
}
