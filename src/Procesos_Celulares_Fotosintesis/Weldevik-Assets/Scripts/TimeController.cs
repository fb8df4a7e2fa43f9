/*
 * Counts down each entry of times and, when an entry reaches zero, activates the CustomFadeAnim at
 * the same index. After the last entry fires, it asks FadeUI to load the clorofilas scene on every
 * later frame.
 */
using UnityEngine;
using UnityEngine.XR;

public class TimeController : MonoBehaviour
{
    public CustomFadeAnim[] anims;
    public float[] times;

    bool fin;
    FadeUI fader;

    void Start()
    {
        fader = GameObject.Find("DontDestroy").GetComponent<FadeUI>();

        XRSettings.renderViewportScale = 0.9f;
    }

    void Update()
    {
        for (int i = 0; i < times.Length; i++)
        {
            times[i] -= Time.deltaTime;
            // Setting an entry to -5000 marks it as fired: on the next frame it drops below -5000,
            // so the range test fails. The scene change waits only for the last index, not for the
            // other entries.
            if (times[i] <= 0 && times[i] >= -5000)
            {

                anims[i].activate = true;
                times[i] = -5000;

                if (i == times.Length - 1)
                {
                    fin = true;
                }
            }
        }

        if (fin)
        {
            fader.ChangeScene("clorofilas");
        }
    }
}
