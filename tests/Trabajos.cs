/*
 * End-to-end facts, one per game job, each loading a scene with Cargar and then stepping simulated
 * time to check when things happen. AntesYDespues is the main tool: the condition must be false
 * one Frame before the given seconds and true at them, and because each wait continues from the
 * last, consecutive calls add up. Where a stub prints instead of showing an ad, opening a store or
 * quitting, Consola captures that output so the test can check it.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.AI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;
using static Entrada;

/// <summary>
/// Una prueba por cada trabajo de jobs.md, en su orden.
/// </summary>
public class Trabajos : Prueba
{
    [Fact]
    public void EligeElIdiomaYCargaElMenu()
    {
        // With an empty saved language, Ingles saves and applies the choice; the loading panel
        // appears at 0.5 s and the menu 0.5 s after that, 1 s from the click.
        PlayerPrefs.SetString("idioma", "");
        Cargar("EscenaIdioma");
        Bot_Esc_Idioma botones = Buscar<Bot_Esc_Idioma>();
        botones.Ingles();
        Assert.Equal("ingles", PlayerPrefs.GetString("idioma"));
        Assert.Equal("ingles", ManagerIdioma.idioma);
        AntesYDespues(0.5f, () => botones.cargando.activeSelf);
        AntesYDespues(0.5f, () => Escena() == "EscenaMenu");
    }

    [Fact]
    public void TextosEnElIdiomaElegido()
    {
        PlayerPrefs.SetString("idioma", "español");
        Cargar("EscenaMenu");
        Assert.Equal("Jugar", Texto("TextoJugar"));
        // Texts switch at once when the language changes, with no frame between the call and the
        // checks, and this includes TextoIdioma.
        Buscar<Bot_Esc_Menu>().Opciones();
        Esperar(Frame);
        Buscar<ManagerIdioma>().Ingles();
        Assert.Equal("ingles", PlayerPrefs.GetString("idioma"));
        Assert.Equal("Play", Texto("TextoJugar"));
        Assert.Equal("Language", Texto("TextoIdioma"));
        Buscar<ManagerIdioma>().Español();
        Assert.Equal("Jugar", Texto("TextoJugar"));
    }

    [Fact]
    public void MenuPrincipal()
    {
        Cargar("EscenaMenu");
        Bot_Esc_Menu menu = Buscar<Bot_Esc_Menu>();
        menu.Opciones();
        Assert.True(menu.opciones.activeSelf);
        menu.Opciones_Salir();
        Assert.False(menu.opciones.activeSelf);

        // Application.Quit in the stub prints and raises quitting; the handler is removed again
        // because the event is static and would otherwise outlive this test.
        bool salio = false;
        System.Action alSalir = () => salio = true;
        Application.quitting += alSalir;
        Assert.Contains("Interstitial", Consola(menu.Salir));
        Application.quitting -= alSalir;
        Assert.True(salio);

        // Jugar shows the loading panel at 0.2 s and reaches EscenaInicio 0.8 s later, 1 s after
        // the call.
        menu.Jugar();
        AntesYDespues(0.2f, () => menu.cargando.activeSelf);
        AntesYDespues(0.8f, () => Escena() == "EscenaInicio");
    }

    [Fact]
    public void PuntuarAbreLaTienda()
    {
        Cargar("EscenaMenu");
        // The stub's OpenURL prints the address, so the test checks for the store link in the
        // captured output.
        Assert.Contains("market://details?id=com.example.juegodemo", Consola(Buscar<Boton_Puntuar>().Puntuar));
    }

    [Fact]
    public void AnunciosIntersticiales()
    {
        Consola(EasyGoogleMobileAds.GetInterstitialManager().ShowInterstitial);
        Cargar("EscenaJuego");
        // Scene loads take effect at the end of a frame, so the menu is active only after
        // Esperar(Frame); the same holds for the no-thanks button on the death panel.
        Assert.Contains("Interstitial", Consola(Buscar<Boton_Menu>().Menu));
        Esperar(Frame);
        Assert.Equal("EscenaMenu", Escena());

        Cargar("EscenaJuego");
        Buscar<EstadoNiña>().cuadro.SetActive(true);
        Assert.Contains("Interstitial", Consola(Buscar<Boton_NoGracias>().Cargar));
        Esperar(Frame);
        Assert.Equal("EscenaMenu", Escena());
    }

    [Fact]
    public void Intro()
    {
        Cargar("EscenaInicio");
        EscenaInicio inicio = Buscar<EscenaInicio>();
        // Intro timeline from load: the effect at 4.5 s, the loading text at 14.5 s and
        // EscenaJuego at 15 s.
        Assert.False(inicio.textoCargando.activeSelf);
        AntesYDespues(4.5f, () => inicio.efecto.isPlaying);
        AntesYDespues(10, () => inicio.textoCargando.activeSelf);
        AntesYDespues(0.5f, () => Escena() == "EscenaJuego");
    }

    [Fact]
    public void BotonDeEscenaYTiempoReanudado()
    {
        Cargar("EscenaJuego");
        // A half-speed Time.timeScale must be back to 1 once the scene has changed, two frames
        // after Cargar is called.
        Time.timeScale = 0.5f;
        Buscar<CargarEscena>().Cargar();
        Esperar(2 * Frame);
        Assert.Equal("EscenaMenu", Escena());
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HojasYDiarioDeSuMesa()
    {
        Cargar("EscenaJuego");
        EstadoJuego estado = Buscar<EstadoJuego>();
        Nota[] hojas = Object.FindObjectsOfType<Nota>();
        // Picking a sheet counts it out of seven, plays efectoNota, lights its candle and hides
        // the sheet.
        Clic(hojas[0].gameObject);
        Assert.Equal("1/7", Texto("TextoHojas"));
        Assert.True(Buscar<Sonidos>().efectoNota.isPlaying);
        Assert.True(hojas[0].vela.activeSelf);
        Assert.False(hojas[0].gameObject.activeSelf);

        //Solo la septima hoja abre un diario, el de su mesa.
        foreach (Nota hoja in hojas.Skip(1).Take(5))
        {
            Clic(hoja.gameObject);
        }
        // Sheets two to six leave every diary shut; the seventh opens only diarios[numeroMesa -
        // 1], so a sheet with numeroMesa 3 opens diarios[2].
        Assert.All(estado.diarios, d => Assert.False(d.activeSelf));
        Clic(hojas[6].gameObject);
        Assert.Equal("7/7", Texto("TextoHojas"));
        for (int i = 0; i < estado.diarios.Length; i++)
        {
            Assert.Equal(i == hojas[6].numeroMesa - 1, estado.diarios[i].activeSelf);
        }
    }

    [Fact]
    public void Diario()
    {
        Cargar("EscenaJuego");
        EstadoJuego estado = Buscar<EstadoJuego>();
        Assert.All(estado.diarios, d => Assert.False(d.activeSelf));
        Assert.False(Objeto("TextoDiario").activeSelf);
        // ActivarDiario takes a 1-based table number, so 2 shows diarios[1]. Picking that diary
        // sets the static diarioAgarrado, its text hides at 4 s, and the diary is then destroyed,
        // which the stub's == reports as null.
        estado.ActivarDiario(2);
        GameObject diario = estado.diarios[1];
        Clic(diario);
        Assert.True(EstadoJuego.diarioAgarrado);
        AntesYDespues(4, () => !Objeto("TextoDiario").activeSelf);
        Assert.True(diario == null);
    }

    [Fact]
    public void UltimaPuerta()
    {
        Cargar("EscenaJuego");
        Puerta puerta = Buscar<Puerta>();
        Animator animator = puerta.GetComponent<Animator>();
        // Without the diary the door stays shut and shows its text for 4 s; once diarioAgarrado is
        // set, the same click opens the door and shows no text.
        Clic(puerta.gameObject);
        Assert.False(animator.GetBool("activar"));
        AntesYDespues(4, () => !puerta.textoUltimaPuerta.activeSelf);

        EstadoJuego.diarioAgarrado = true;
        Clic(puerta.gameObject);
        Assert.True(animator.GetBool("activar"));
        Assert.False(puerta.textoUltimaPuerta.activeSelf);
    }

    [Fact]
    public void Final()
    {
        Cargar("EscenaJuego");
        ColisionadorHabitacion habitacion = Buscar<ColisionadorHabitacion>();
        GameObject jugador = GameObject.FindWithTag("Jugador"), niña = GameObject.FindWithTag("Niña");
        Canvas controles = GameObject.FindWithTag("Controles").GetComponent<Canvas>();
        Animator animator = GameObject.FindWithTag("HabitacionRestante").GetComponent<Animator>();
        // Ending timeline from entering the room: the black panel is gone at 1 s, the room audio
        // starts at 1 + 10.9 = 11.9 s and the win panel appears at 11.9 + 7.2 = 19.1 s.
        Entrar(habitacion.GetComponent<Collider>());
        Assert.True(habitacion.cuadroNegro.activeSelf);
        Assert.False(niña.activeSelf);
        AntesYDespues(1, () => !habitacion.cuadroNegro.activeSelf);
        Assert.False(controles.enabled);
        Assert.True(habitacion.luz.activeSelf && habitacion.camara.activeSelf);
        Assert.False(jugador.activeSelf || habitacion.textoHojas.activeSelf);
        Assert.True(animator.GetBool("activar"));
        AntesYDespues(10.9f, () => habitacion.GetComponent<AudioSource>().isPlaying);
        AntesYDespues(7.2f, () => habitacion.cuadroGano.activeSelf);
    }

    [Fact]
    public void Patrulla()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        NavMeshAgent agente = niña.GetComponent<NavMeshAgent>();
        Assert.True(patrulla.enabled);
        Assert.False(niña.GetComponent<EstadoPersecucion>().enabled);
        Assert.Equal(1, agente.speed);
        Assert.Equal(1.2f, Buscar<FirstPersonController>().m_RunSpeed);

        // The agent's destination starts on one waypoint; putting the girl on it must move the
        // destination to the next waypoint, wrapping from the last one to index 0.
        int i = System.Array.FindIndex(patrulla.wayPoints, w => w.position.Equals(agente.destination));
        Assert.True(i >= 0);
        niña.transform.position = agente.destination;
        Esperar(Frame);
        Assert.Equal(patrulla.wayPoints[(i + 1) % patrulla.wayPoints.Length].position, agente.destination);
        Esperar(4);
        Assert.True(niña.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void Persecucion()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        EstadoPersecucion persecucion = niña.GetComponent<EstadoPersecucion>();
        NavMeshAgent agente = niña.GetComponent<NavMeshAgent>();
        Sonidos sonidos = Buscar<Sonidos>();
        Bombos bombos = Buscar<Bombos>();
        FirstPersonController controlador = Buscar<FirstPersonController>();
        // Entering colliderEnter swaps patrol for chase at once: agent speed goes from 1 to 2, the
        // scream and violin play, blood alpha is 0.6 and the first drum starts.
        Entrar(patrulla.colliderEnter);
        Assert.False(patrulla.colliderEnter.enabled || patrulla.enabled);
        Assert.True(patrulla.colliderExit.enabled && persecucion.enabled && persecucion.persiguiendo);
        Assert.Equal(2, agente.speed);
        Assert.True(sonidos.grito.isPlaying && sonidos.efectoViolin.isPlaying);
        Assert.Equal(1, sonidos.efectoViolin.volume);
        Assert.Equal(0.6f, persecucion.sangre.alpha);
        Assert.True(bombos.bombo1.isPlaying);

        // Over 32 frames the main light must reach both 2 and 5; either value alone fails the
        // check.
        bool luzBaja = false, luzAlta = false;
        for (int f = 0; f < 32; f++)
        {
            Esperar(Frame);
            luzBaja |= persecucion.luzPrincipal.intensity == 2;
            luzAlta |= persecucion.luzPrincipal.intensity == 5;
        }
        Assert.True(luzBaja && luzAlta);
        AntesYDespues(0.5f, () => bombos.bombo2.isPlaying);
        Assert.True(controlador.m_RunSpeed >= 3.2f);
        Assert.Equal(GameObject.FindWithTag("Jugador").transform.position, agente.destination);
        //El collider de salida la sigue, un paso de frame detras.
        Assert.True(Vector3.Distance(niña.transform.position, Buscar<ColisionadorSalir>().transform.position) <= agente.speed * Frame + 0.001f);

        // Leaving restores the patrol at once and puts the light back at 5; the violin, the blood,
        // a run speed of 1.8 or less and both drum flags settle within 2 s.
        Salir(patrulla.colliderExit);
        Assert.True(patrulla.colliderEnter.enabled && patrulla.enabled);
        Assert.False(patrulla.colliderExit.enabled || persecucion.enabled);
        Assert.Equal(5, persecucion.luzPrincipal.intensity);
        Esperar(2);
        Assert.False(sonidos.efectoViolin.isPlaying);
        Assert.Equal(0, persecucion.sangre.alpha);
        Assert.True(controlador.m_RunSpeed <= 1.8f);
        Assert.False(bombos.bombosActivado || bombos.corrutinaActivada);
    }

    [Fact]
    public void AnimacionDeCaminar()
    {
        Cargar("EscenaJuego");
        EstadoJugador estado = Buscar<EstadoJugador>();
        Animator caminar = estado.GetComponentInChildren<Animator>();
        // The walk animation speed is 1 while the joystick is touched, 1.5 during a chase, 0 when
        // dead, and still 0 once the joystick is released after revival.
        Buscar<Joystick>().tocando = true;
        Esperar(Frame);
        Assert.Equal(1, caminar.speed);
        Entrar(GameObject.FindWithTag("Niña").GetComponent<EstadoPatrulla>().colliderEnter);
        Esperar(Frame);
        Assert.Equal(1.5f, caminar.speed);
        estado.muerto = true;
        Esperar(Frame);
        Assert.Equal(0, caminar.speed);
        estado.muerto = false;
        Buscar<Joystick>().tocando = false;
        Esperar(Frame);
        Assert.Equal(0, caminar.speed);
    }

    [Fact]
    public void Muerte()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoNiña estadoNiña = niña.GetComponent<EstadoNiña>();
        EstadoPersecucion persecucion = niña.GetComponent<EstadoPersecucion>();
        Sonidos sonidos = Buscar<Sonidos>();
        Chocar(niña);
        Assert.True(Buscar<EstadoJugador>().muerto);
        Assert.False(GameObject.FindWithTag("Controles").GetComponent<Canvas>().enabled);
        Assert.True(sonidos.grito.isPlaying && Buscar<MirarNiña>().mirarNiña && niña.GetComponent<MirarJugador>().mirarJugador);
        Assert.True(niña.transform.GetComponentInChildren<Animator>().GetBool("jugadorMuere"));
        Assert.False(niña.GetComponent<EstadoPatrulla>().enabled || persecucion.enabled);
        Assert.Equal(5, persecucion.luzPrincipal.intensity);
        Assert.False(niña.GetComponent<AudioSource>().isPlaying || Buscar<Bombos>().bombosActivado);
        Assert.Equal(1, persecucion.sangre.alpha);

        // The girl's position is taken before the wait to show she stays still while she and the
        // player look at each other; the losing sound comes at 1 s and the death panel 2.5 s
        // later, 3.5 s after the collision.
        Vector3 posicion = niña.transform.position;
        AntesYDespues(1, () => sonidos.efectoPerder.isPlaying);
        Assert.False(Buscar<FirstPersonController>().enabled);
        Assert.True(MiraHacia(Buscar<MirarNiña>().transform, niña.transform));
        Assert.True(MiraHacia(niña.transform, GameObject.FindWithTag("Jugador").transform));
        Assert.Equal(posicion, niña.transform.position);
        AntesYDespues(2.5f, () => estadoNiña.cuadro.activeSelf);
    }

    [Fact]
    public void ReviveConUnVideo()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoNiña estadoNiña = niña.GetComponent<EstadoNiña>();
        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        Chocar(niña);
        Esperar(3.5f);
        // Initialize makes a video ready, unlike in OkSinVideoListoMuestraElAvisoYNoRevive. The
        // waypoint farthest from the girl is picked before Ok, because reviving moves her there.
        Advertisement.Initialize("juego");
        Vector3 lejano = patrulla.wayPoints.Select(w => w.position).OrderByDescending(p => Vector3.Distance(niña.transform.position, p)).First();
        Buscar<Boton_Ok>().Ok();
        Assert.False(estadoNiña.cuadro.activeSelf || Buscar<EstadoJugador>().muerto);
        Assert.True(GameObject.FindWithTag("Controles").GetComponent<Canvas>().enabled && Buscar<FirstPersonController>().enabled);
        Assert.False(Buscar<MirarNiña>().mirarNiña || niña.GetComponent<MirarJugador>().mirarJugador);
        Assert.True(niña.transform.GetComponentInChildren<Animator>().GetBool("jugadorRevive"));
        Assert.Equal(lejano, niña.transform.position);
        Assert.True(patrulla.enabled && niña.GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, GameObject.FindWithTag("Sangre").GetComponent<CanvasGroup>().alpha);
        Publicidad publicidad = Buscar<Publicidad>();
        Assert.True(publicidad.cuadroNegro.activeSelf);
        AntesYDespues(1, () => !publicidad.cuadroNegro.activeSelf);
    }

    [Fact]
    public void LuzDeLaVela()
    {
        Cargar("EscenaJuego");
        Collider vela = Buscar<ColisionadorVela>().GetComponent<Collider>();
        Light luz = GameObject.FindWithTag("LuzPrincipal").GetComponent<Light>();
        Caminar(new Vector3(9, 0, 0));
        Entrar(vela);
        Caminar(new Vector3(7, 0, 0));
        Esperar(Frame);
        // The expected intensity is 5 × (100/3 + 20) / 100 ≈ 2.667, compared to three decimals;
        // farther out, and after leaving the candle's collider, it is back to 5.
        Assert.Equal(5 * (1 * 100f / 3 + 20) / 100, luz.intensity, 3);
        Caminar(new Vector3(20, 0, 0));
        Esperar(Frame);
        Assert.Equal(5, luz.intensity);
        Caminar(new Vector3(7, 0, 0));
        Salir(vela);
        Esperar(Frame);
        Assert.Equal(5, luz.intensity);
    }

    [Fact]
    public void NiñaColgada()
    {
        Cargar("EscenaJuego");
        ActivadorNiñaColgada activador = Buscar<ActivadorNiñaColgada>();
        Light luz = GameObject.FindWithTag("LuzPrincipal").GetComponent<Light>();
        Sonidos sonidos = Buscar<Sonidos>();
        Entrar(activador.GetComponent<Collider>());
        Assert.Equal(Color.red, luz.color);
        Assert.True(activador.niñaColgada.activeSelf);
        Assert.True(sonidos.efectoNota.isPlaying && sonidos.efectoViolin.isPlaying && sonidos.efectoPerder.isPlaying);
        // The activator sets the shared wait to 60 s past the current time; the hanging girl hides
        // at 2.5 s, when the light turns white again and the violin stops.
        Assert.Equal(Time.time + 60, EstadoJuego.tiempoActivador);
        AntesYDespues(2.5f, () => !activador.niñaColgada.activeSelf);
        Assert.Equal(Color.white, luz.color);
        Assert.False(sonidos.efectoViolin.isPlaying);
    }

    [Fact]
    public void CamaraConElJugador()
    {
        Cargar("EscenaJuego");
        Transform camara = Buscar<CamaraDesparentar>().transform;
        // The camera must be under the player at 15 s and not one frame before.
        AntesYDespues(15, () => camara.parent == GameObject.FindWithTag("Jugador").transform);
    }

    [Fact]
    public void Capturas()
    {
        // The file is deleted first so that one left by an earlier run cannot make the check pass;
        // the stub writes an empty file named from the saved counter 3, which then rises to 4.
        File.Delete("Captura3.png");
        PlayerPrefs.SetInt("captura", 3);
        Cargar("EscenaJuego");
        Capturador capturador = Buscar<Capturador>();
        capturador.capturar = true;
        Esperar(Frame);
        Assert.True(File.Exists("Captura3.png"));
        Assert.Equal(4, PlayerPrefs.GetInt("captura"));
        Assert.False(capturador.capturar);
    }
}
