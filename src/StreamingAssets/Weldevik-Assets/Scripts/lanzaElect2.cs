/*
 * Launches the next numbered electron of each kind on request, like lanzaElect but with no cap and
 * no scene change. Each call raises a shared total and starts the mueveTe route of electron43 n or
 * electron47 n.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class lanzaElect2 : MonoBehaviour
{
    // Start is called before the first frame update
    int electLanzados43 = 0;
    int electLanzados47 = 0;

    public int electLanzadosTotal = 0;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void lanza43()
    {
        // This total is counted but never limits anything in this class.
        electLanzadosTotal = electLanzadosTotal +1;
        StartCoroutine(Go43());

    }

    public void lanza47()
    {
        electLanzadosTotal = electLanzadosTotal + 1;
        StartCoroutine(Go47());

    }

    IEnumerator Go43()
    {
        // Each call uses up one index of its own counter, so each electron43 n is launched once.
        GameObject elect = GameObject.Find("electron43 " + electLanzados43);
        electLanzados43 = electLanzados43 + 1;
        if (elect.GetComponent<mueveTe>() != null)
        {
            elect.GetComponent<mueveTe>().muevete43();
        }
        yield return null;
    }

    IEnumerator Go47()
    {

        GameObject elect = GameObject.Find("electron47 " + electLanzados47);
        electLanzados47 = electLanzados47 + 1;
        if (elect.GetComponent<mueveTe>() != null)
        {
            elect.GetComponent<mueveTe>().muevete47();
        }
        yield return null;
    }
}
