/*
 * Drives the scene scripts through the stub engine at 0.125 s a frame and checks positions, fades
 * and which scenes load. The constructor clears what an earlier test left, makes a fresh
 * DontDestroy object with FadeUI and an Image, and points sceneBuilder at cargadas, so a load only
 * records its name. LoadScene still destroys every unkept object first, so a load also empties the
 * test's own scene. Each test builds the objects a scene would hold, under the names Program uses,
 * and steps frames between assertions.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RecorridoTests
{
    readonly List<string> cargadas = new List<string>();
    readonly FadeUI fader;

    // Cada prueba arma su escena: el objeto "DontDestroy" con FadeUI y lo que la escena tendria
    public RecorridoTests()
    {
        // With no builder, this load only destroys the earlier test's unkept objects and records
        // nothing.
        SceneManager.sceneBuilder = null;
        SceneManager.LoadScene("");
        // The kept object survives that load, so it is removed here, or Find would return the
        // older one.
        GameObject anterior = GameObject.Find("DontDestroy");
        if (anterior != null)
        {
            Object.Destroy(anterior);
        }
        fader = Objeto("DontDestroy").AddComponent<FadeUI>();
        fader.imagen = fader.gameObject.AddComponent<Image>();
        // Half a second is four frames per half of the fade.
        fader.duracion = 0.5f;
        SceneManager.sceneBuilder = cargadas.Add;
    }

    static GameObject Objeto(string nombre, float x = 0f, float y = 0f, float z = 0f)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.position = new Vector3(x, y, z);
        return objeto;
    }

    static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame(0.125f);
        }
    }

    static void EstaEn(float x, float y, float z, GameObject objeto)
    {
        Vector3 posicion = objeto.transform.position;
        Assert.True(posicion == new Vector3(x, y, z), $"{objeto.name} en ({posicion.x}, {posicion.y}, {posicion.z})");
    }

    void Recorre<T>(int velocidad, string siguiente) where T : MonoBehaviour, new()
    {
        Objeto("Punto1", 0f, 0f, 3f);
        Objeto("Punto2", 3f, 0f, 3f);
        T camara = Objeto("Camara").AddComponent<T>();
        if (camara is MueveCam mueveCam)
        {
            mueveCam.velocidad = velocidad;
        }
        // Each leg is 3 units at velocidad units per second: 3 / (velocidad * 0.125) = 24 /
        // velocidad frames, 12 for 2 and 8 for 3. Only MueveCam gets velocidad set; the other
        // cameras are expected to move at that speed unaided.
        int porTramo = 24 / velocidad;
        Frames(porTramo / 2);
        EstaEn(0f, 0f, 1.5f, camara.gameObject);
        Frames(porTramo / 2);
        EstaEn(0f, 0f, 3f, camara.gameObject);
        // One spare frame for the second leg; the next scene must not load before arrival.
        Frames(porTramo + 1);
        EstaEn(3f, 0f, 3f, camara.gameObject);
        Assert.DoesNotContain(siguiente, cargadas);
        Frames(10);
        Assert.Equal(siguiente, cargadas[cargadas.Count - 1]);
    }

    [Fact]
    public void LasCamarasRecorrenLosPuntosYPasanALaEscenaSiguiente()
    {
        // Each load destroys the previous call's camera and points, so every call starts empty.
        Recorre<MueveCam>(2, "celula");
        Recorre<MueveCamCelula>(1, "cloroplasto");
        Recorre<MueveCamCloro>(3, "corte");
        Assert.Equal(new[] { "celula", "cloroplasto", "corte" }, cargadas);
    }

    [Fact]
    public void FadeUICargaUnaVezEnNegroYVuelveATransparente()
    {
        float alfaAlCargar = 0f;
        SceneManager.sceneBuilder = nombre =>
        {
            cargadas.Add(nombre);
            alfaAlCargar = fader.imagen.color.a;
        };
        // The first call paints alpha 0; frames 1 to 3 give 0.25, 0.5 and 0.75; frame 4 paints 1
        // and loads "a"; frames 5 to 7 fade to 0.25 and frame 8 paints 0 and clears cambiando,
        // after all eight calls, so only the first counts.
        for (int i = 0; i < 8; i++)
        {
            fader.ChangeScene("a");
            Frames(1);
        }
        Frames(2);
        Assert.Equal(new[] { "a" }, cargadas);
        Assert.Equal(1f, alfaAlCargar);
        Assert.Equal(0f, fader.imagen.color.a);
        fader.ChangeScene("b");
        Frames(10);
        Assert.Equal(new[] { "a", "b" }, cargadas);
    }

    /// <summary>
    /// The Image goes on first, for the anim's Start; a full fade takes four frames.
    /// </summary>
    static CustomFadeAnim Anim(string nombre)
    {
        GameObject objeto = Objeto(nombre);
        objeto.AddComponent<Image>();
        CustomFadeAnim anim = objeto.AddComponent<CustomFadeAnim>();
        anim.duracion = 0.5f;
        return anim;
    }

    [Fact]
    public void TimeControllerActivaCadaAnimEnSuTiempoYPasaAClorofilas()
    {
        CustomFadeAnim primera = Anim("Primera");
        CustomFadeAnim segunda = Anim("Segunda");
        TimeController control = Objeto("Control").AddComponent<TimeController>();
        control.anims = new[] { primera, segunda };
        control.times = new[] { 0.25f, 1f };
        // The anims were created before Control, so they update before it each frame: primera,
        // switched on at 0.25 s, still shows alpha 0, then gains 0.25 a frame, 0.5 at frame 4 and
        // 1 at frame 6.
        Frames(2);
        Assert.True(primera.activate);
        Assert.False(segunda.activate);
        Assert.Equal(0f, primera.GetComponent<Image>().color.a);
        Frames(2);
        Assert.Equal(0.5f, primera.GetComponent<Image>().color.a);
        Frames(4);
        Assert.Equal(1f, primera.GetComponent<Image>().color.a);
        Assert.True(segunda.activate);
        Assert.Empty(cargadas);
        Frames(5);
        Assert.Equal(1f, segunda.GetComponent<Image>().color.a);
        Assert.Equal(new[] { "clorofilas" }, cargadas);
    }

    [Fact]
    public void TimercitoCargaSuEscenaTrasSuTiempo()
    {
        timercito temporizador = Objeto("Temporizador").AddComponent<timercito>();
        temporizador.timer = 1f;
        temporizador.Escena = "fin";
        Frames(11);
        Assert.Empty(cargadas);
        Frames(1);
        Assert.Equal(new[] { "fin" }, cargadas);
    }

    /// <summary>
    /// A photon's path: prefijo0 at (x, y, 0), prefijo1 at (x, y, largo), and the photon itself at
    /// the origin.
    /// </summary>
    static GameObject Foton<T>(string nombre, string prefijo, float x, float y, float largo) where T : MonoBehaviour, new()
    {
        Objeto(prefijo + "0", x, y, 0f);
        Objeto(prefijo + "1", x, y, largo);
        GameObject foton = Objeto(nombre);
        foton.AddComponent<T>();
        return foton;
    }

    static readonly string[] electrones = { "electron43 0", "electron43 1", "electron47 0", "electron47 1" };

    static string[] Lanzados()
    {
        // An electron counts as launched once it has been destroyed or has left the origin.
        return electrones.Where(e => GameObject.Find(e) == null || GameObject.Find(e).transform.position != new Vector3()).ToArray();
    }

    [Fact]
    public void LosFotonesLanzanElectronesHastaElLimiteYPasanAElectrolisis()
    {
        fader.duracion = 2f;
        lanzaElect lanzador = Objeto("lanzador").AddComponent<lanzaElect>();
        lanzador.electLanzadosTotal = 73;
        GameObject a = Foton<mueveFoton>("A", "pto", 0.6f, 0.8f, 0.5f);
        GameObject c = Foton<mueveFotonC>("C", "ptoC", -0.6f, 0.8f, 1.5f);
        GameObject d = Foton<mueveFotonD>("D", "ptoD", 0.6f, -0.8f, 2.5f);
        GameObject b = Foton<mueveFotonB>("B", "ptoB", -0.6f, -0.8f, 3.5f);
        foreach (string electron in electrones)
        {
            Objeto(electron).AddComponent<mueveTe>();
        }
        Objeto("ptoE43-0", 3f, 0f, 0f);
        Objeto("ptoE43-1", 3f, 3f, 0f);
        Objeto("ptoE47-0", -3f, 0f, 0f);
        // Each first point is 1 unit from the origin, since 0.36 + 0.64 = 1, reached in eight
        // frames.
        Frames(8);
        EstaEn(0.6f, 0.8f, 0f, a);
        EstaEn(-0.6f, 0.8f, 0f, c);
        EstaEn(0.6f, -0.8f, 0f, d);
        EstaEn(-0.6f, -0.8f, 0f, b);
        Frames(5);
        Assert.Null(GameObject.Find("A"));
        Assert.Equal(new[] { "electron43 0" }, Lanzados());
        Frames(7);
        EstaEn(3f, 0f, 0f, GameObject.Find("electron43 0"));
        Frames(1);
        Assert.Equal(new[] { "electron43 0", "electron47 0" }, Lanzados());
        Frames(7);
        EstaEn(3f, 3f, 0f, GameObject.Find("electron43 0"));
        EstaEn(-3f, 0f, 0f, GameObject.Find("electron47 0"));
        Frames(1);
        Assert.Null(GameObject.Find("electron43 0"));
        Assert.Null(GameObject.Find("electron47 0"));
        Assert.Null(GameObject.Find("D"));
        Assert.Equal(75, lanzador.electLanzadosTotal);
        Frames(8);
        Assert.Equal(new[] { "electron43 0", "electron43 1", "electron47 0" }, Lanzados());
        Assert.Equal(76, lanzador.electLanzadosTotal);
        Assert.Empty(cargadas);
        Frames(8);
        Assert.Equal(new[] { "electrolisis" }, cargadas);
    }

    [Fact]
    public void LanzaElect2MandaElSiguienteElectronPorSuCamino()
    {
        lanzaElect2 lanzador = Objeto("lanzador").AddComponent<lanzaElect2>();
        GameObject electron43 = Objeto("electron43 0");
        electron43.AddComponent<mueveTe>();
        GameObject electron47 = Objeto("electron47 0");
        electron47.AddComponent<mueveTe>();
        Objeto("ptoE43-0", 0f, 0f, 3f);
        Objeto("ptoE43-1", 0f, 3f, 3f);
        Objeto("ptoE47-0", 0f, 0f, -3f);
        Objeto("ptoE47-1", 0f, -3f, -3f);
        Frames(1);
        lanzador.lanza43();
        lanzador.lanza47();
        // After eight frames each electron sits on its first point, 3 units out, and both launches
        // are counted.
        Frames(8);
        EstaEn(0f, 0f, 3f, electron43);
        EstaEn(0f, 0f, -3f, electron47);
        Assert.Equal(2, lanzador.electLanzadosTotal);
        Frames(9);
        Assert.Null(GameObject.Find("electron43 0"));
        Assert.Null(GameObject.Find("electron47 0"));
    }

    [Fact]
    public void MueveCamReaccSigueSusPuntosYMueveElOxigenoLiberado()
    {
        Hidrolisis hidrolisis = Objeto("Hidrolisis").AddComponent<Hidrolisis>();
        hidrolisis.intervalo = 1f;
        // Index 0 is unused, so atomos[k] is O(k) at x = k.
        GameObject[] atomos = new GameObject[11];
        for (int k = 1; k <= 10; k++)
        {
            atomos[k] = Objeto("O(" + k + ")", k, 0f, 0f);
        }
        GameObject o2 = Objeto("O2");
        Objeto("ptoCam0", 0f, 0f, 0.1f);
        Objeto("ptoCam1", 0f, 0f, 0.2f);
        Objeto("ptoCam2", 0f, 0f, 0.3f);
        GameObject camara = Objeto("Camara");
        camara.AddComponent<MueveCamReacc>();
        Frames(4);
        EstaEn(0f, 0f, 0.1f, camara);
        Frames(4);
        EstaEn(0f, 0f, 0.2f, camara);
        Frames(2);
        EstaEn(0f, 0f, 0.3f, camara);
        EstaEn(0f, 0f, 1.25f, o2);
        // Hidrolisis was made first, so each frame it raises o2mov before the camera script runs;
        // an atom k must have z > 0 exactly when k <= o2mov. With 1 s steps, o2mov is 2 at frame 8
        // and 10 at frame 40.
        for (int frame = 0; frame < 50; frame++)
        {
            Frames(1);
            for (int k = 1; k <= 10; k++)
            {
                Assert.Equal(k <= hidrolisis.o2mov, atomos[k].transform.position.z > 0f);
            }
        }
        Assert.Equal(10, hidrolisis.o2mov);
    }

    [Fact]
    public void MovimientoAguasLlevaCadaAguaAlObjetivoUnaTrasOtra()
    {
        Objeto("Aguas").AddComponent<movimientoAguas>();
        Objeto("targetAguas");
        GameObject primera = Objeto("H2O(1)", 1f, 0f, 0f);
        GameObject segunda = Objeto("H2O(2)", 0f, 0f, 1f);
        // The first water covers its 1 unit at 1 unit per second while the second waits; then the
        // second does the same.
        Frames(4);
        EstaEn(0.5f, 0f, 0f, primera);
        EstaEn(0f, 0f, 1f, segunda);
        Frames(4);
        EstaEn(0f, 0f, 0f, primera);
        EstaEn(0f, 0f, 1f, segunda);
        Frames(8);
        EstaEn(0f, 0f, 0f, segunda);
        Frames(3);
    }

    [Fact]
    public void MovimientoCamaraAvanzaHaciaLaFlorHastaLlegar()
    {
        movimientoCamara camara = Objeto("Camara", 3f, 0f, 4f).AddComponent<movimientoCamara>();
        camara.puntoFlor = Objeto("Flor");
        camara.speed = 1f;
        // From (3, 0, 4) the flower is 5 away; one frame at speed 1 moves a full unit, to (2.4, 0,
        // 3.2), so speed is per frame.
        Frames(1);
        EstaEn(2.4f, 0f, 3.2f, camara.gameObject);
        Frames(9);
        EstaEn(0f, 0f, 0f, camara.gameObject);
    }

    [Fact]
    public void MovimientoYAvanzaEnZHastaSuLimite()
    {
        movimientoY d1 = Objeto("D1", 0f, 0f, 1f).AddComponent<movimientoY>();
        d1.esD1 = true;
        d1.velocidad = -0.5f;
        movimientoY d2 = Objeto("D2", 0f, 0f, 3f).AddComponent<movimientoY>();
        d2.velocidad = 0.5f;
        // Five steps of 0.5 would move each 2.5, but they must stop 1 unit on, D1 at z = 0 and D2
        // at z = 4.
        Frames(5);
        EstaEn(0f, 0f, 0f, d1.gameObject);
        EstaEn(0f, 0f, 4f, d2.gameObject);
    }

    [Fact]
    public void MovimientoZAvanzaEnXCadaFrame()
    {
        movimientoZ molecula = Objeto("Molecula").AddComponent<movimientoZ>();
        molecula.velocidad = 0.5f;
        // Three frames at 0.5 give x = 1.5: velocidad is added per frame, not scaled by deltaTime.
        Frames(3);
        EstaEn(1.5f, 0f, 0f, molecula.gameObject);
    }
}
