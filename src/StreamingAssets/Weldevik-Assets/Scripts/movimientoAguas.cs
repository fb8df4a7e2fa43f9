/*
 * Moves water objects named H2O(1), H2O(2) and so on, one at a time, toward targetAguas at speed
 * units per second. Each one starts only after the previous one arrives, and the sequence halts
 * when no object with the next number exists.
 */
using UnityEngine;

public class movimientoAguas : MonoBehaviour
{
    public int numAgua;
    public Transform target;
    public float speed = 1.0f;

    // Use this for initialization
    void Start()
    {
        numAgua = 1;
    }

    // Update is called once per frame
    void Update()

    {
        GameObject t = GameObject.Find("targetAguas");
        float step = speed * Time.deltaTime;
        GameObject a = GameObject.Find("H2O(" + numAgua + ")");
        if (a == null)
        {
            return;
        }
        target = t.transform;
        a.transform.position = Vector3.MoveTowards(a.transform.position, target.position, step);
        if (a.transform.position == target.position) {
            numAgua++;
        }
        


    }

  
}
