/*
 * Fades imagen to opaque black over duracion seconds, loads the scene, then fades back, one
 * coroutine step per frame. Awake keeps the object across loads so the coroutine survives the
 * load, and cambiando makes ChangeScene ignore calls until the fade back ends.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FadeUI : MonoBehaviour
{
    public Image imagen;
    public float duracion = 1.0f;

    bool cambiando;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Se llama en cada frame: solo la primera llamada empieza el cambio
    public void ChangeScene(string escena)
    {
        if (!cambiando)
        {
            cambiando = true;
            StartCoroutine(Cambia(escena));
        }
    }

    IEnumerator Cambia(string escena)
    {
        for (float t = 0f; t < duracion; t += Time.deltaTime)
        {
            Oscurece(t / duracion);
            yield return null;
        }
        Oscurece(1f);
        SceneManager.LoadScene(escena);
        for (float t = duracion; t > 0f; t -= Time.deltaTime)
        {
            Oscurece(t / duracion);
            yield return null;
        }
        Oscurece(0f);
        cambiando = false;
    }

    void Oscurece(float alfa)
    {
        imagen.color = new Color(0f, 0f, 0f, alfa);
    }
}
