using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// After timer seconds it asks FadeUI to load Escena, and it repeats that request on every later
/// frame.
/// </summary>
public class timercito : MonoBehaviour
{
    public float timer = 2.0f;
    public string Escena;

    FadeUI fader;

    // Use this for initialization
    void Start()
    {
       fader = GameObject.Find("DontDestroy").GetComponent<FadeUI>();

    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0.0f)
        {

             fader.ChangeScene(Escena);
        }
    }
}
