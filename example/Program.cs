// El recorrido de principio a fin: hace lo que harian el motor y los archivos de escena.
// Crea "DontDestroy" con FadeUI, arma cada escena al cargarse y corre frames de 1/60 s.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

string escena = "";
// LoadScene destroys every object not marked by DontDestroyOnLoad before calling this, so each
// case builds its scene from nothing, with only DontDestroy left from before.
SceneManager.sceneBuilder = nombre =>
{
    escena = nombre;
    System.Console.WriteLine("== escena: " + nombre);
    switch (nombre)
    {
        case "inicio":
            Objeto("Camara", 0f, 0f, 0f).AddComponent<MueveCam>().velocidad = 2;
            // Makes Punto1, Punto2 and Punto3 at z = 2, 4 and 6.
            Puntos("Punto", 1, 3, new Vector3(0f, 0f, 2f));
            movimientoCamara camaraFlor = Objeto("CamaraFlor", 3f, 0f, 0f).AddComponent<movimientoCamara>();
            camaraFlor.puntoFlor = Objeto("Flor", 0f, 0f, 0f);
            camaraFlor.speed = 0.05f;
            break;
        case "celula":
            Objeto("Camara", 0f, 0f, 0f).AddComponent<MueveCamCelula>();
            Puntos("Punto", 1, 3, new Vector3(1f, 0f, 0f));
            break;
        case "cloroplasto":
            Objeto("Camara", 0f, 0f, 0f).AddComponent<MueveCamCloro>();
            Puntos("Punto", 1, 3, new Vector3(0f, 1f, 0f));
            break;
        case "corte":
            TimeController control = Objeto("TimeController", 0f, 0f, 0f).AddComponent<TimeController>();
            // Three panels, each given an Image, which CustomFadeAnim reads in its Start, and
            // three times.
            control.anims = new CustomFadeAnim[3];
            control.times = new[] { 1f, 2f, 3f };
            for (int i = 0; i < 3; i++)
            {
                GameObject panel = Objeto("Panel" + i, 0f, 0f, 0f);
                panel.AddComponent<Image>();
                control.anims[i] = panel.AddComponent<CustomFadeAnim>();
            }
            break;
        case "clorofilas":
            // A, B y C lanzan un electron cada uno; D llega con el total en 75 y pasa a electrolisis
            Objeto("lanzador", 0f, 0f, 0f).AddComponent<lanzaElect>().electLanzadosTotal = 72;
            Objeto("FotonA", 0f, 0f, 0f).AddComponent<mueveFoton>();
            // Numbering starts at 0 here: pto0 at x = 0.5 and pto1 at x = 1.
            Puntos("pto", 0, 2, new Vector3(0.5f, 0f, 0f));
            Objeto("FotonB", 0f, 0f, 0f).AddComponent<mueveFotonB>();
            Puntos("ptoB", 0, 2, new Vector3(0f, 1f, 0f));
            Objeto("FotonC", 0f, 0f, 0f).AddComponent<mueveFotonC>();
            Puntos("ptoC", 0, 3, new Vector3(-1f, 0f, 0f));
            Objeto("FotonD", 0f, 0f, 0f).AddComponent<mueveFotonD>();
            Puntos("ptoD", 0, 5, new Vector3(0f, -1f, 0f));
            for (int i = 0; i < 2; i++)
            {
                Objeto("electron43 " + i, 0f, 0f, 0f).AddComponent<mueveTe>();
                Objeto("electron47 " + i, 0f, 0f, 0f).AddComponent<mueveTe>();
            }
            // Gives ptoE43-0 and ptoE43-1; ptoE47- does the same on negative z.
            Puntos("ptoE43-", 0, 2, new Vector3(0f, 0f, 1.5f));
            Puntos("ptoE47-", 0, 2, new Vector3(0f, 0f, -1.5f));
            movimientoY d1 = Objeto("D1", 0f, 0f, 1f).AddComponent<movimientoY>();
            d1.esD1 = true;
            d1.velocidad = -0.01f;
            Objeto("D2", 0f, 0f, 3f).AddComponent<movimientoY>().velocidad = 0.01f;
            Objeto("Molecula", 0f, 0f, 0f).AddComponent<movimientoZ>().velocidad = 0.01f;
            break;
        case "electrolisis":
            Objeto("Hidrolisis", 0f, 0f, 0f).AddComponent<Hidrolisis>().intervalo = 1f;
            Objeto("Camara", 0f, 0f, 0f).AddComponent<MueveCamReacc>();
            Puntos("ptoCam", 0, 4, new Vector3(0f, 0f, 0.2f));
            // The suffix closes the name: O(1) to O(10) at x = 1 to 10, the ten atoms that
            // Hidrolisis counts up to with o2mov.
            Puntos("O(", 1, 10, new Vector3(1f, 0f, 0f), ")");
            Objeto("O2", 0f, 0f, 0f);
            Objeto("Aguas", 0f, 0f, 0f).AddComponent<movimientoAguas>();
            Objeto("targetAguas", 0f, -1f, 0f);
            // H2O(1) to H2O(3) at y = 1, 2 and 3.
            Puntos("H2O(", 1, 3, new Vector3(0f, 1f, 0f), ")");
            timercito temporizador = Objeto("Temporizador", 0f, 0f, 0f).AddComponent<timercito>();
            temporizador.timer = 8f;
            temporizador.Escena = "fin";
            break;
    }
};

// Made once, before the first load: FadeUI's Awake marks it kept, so it and the fader survive
// every LoadScene.
GameObject dontDestroy = new GameObject("DontDestroy");
FadeUI fader = dontDestroy.AddComponent<FadeUI>();
// FadeUI paints this Image on every fade step, so it must be set before any scene change.
fader.imagen = dontDestroy.AddComponent<Image>();
SceneManager.LoadScene("inicio");
// At 1/60 s per frame, 60 * 600 = 36000 frames caps the run at 600 simulated seconds.
for (int frame = 0; frame < 60 * 600 && escena != "fin"; frame++)
{
    Engine.Frame(1f / 60f);
}
// 0 when the tour reached "fin" within the cap, 1 otherwise.
return escena == "fin" ? 0 : 1;

static GameObject Objeto(string nombre, float x, float y, float z)
{
    GameObject objeto = new GameObject(nombre);
    objeto.transform.position = new Vector3(x, y, z);
    return objeto;
}

// Puntos de un camino: prefijo + numero (+ sufijo), uno cada paso desde el origen
static void Puntos(string prefijo, int primero, int cuantos, Vector3 paso, string sufijo = "")
{
    for (int i = 0; i < cuantos; i++)
    {
        // Position is paso * (i + 1), so the first point sits one step from the origin, not on it;
        // the zero position given to Objeto is replaced.
        Objeto(prefijo + (primero + i) + sufijo, 0f, 0f, 0f).transform.position = paso * (i + 1);
    }
}
