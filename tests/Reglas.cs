/*
 * Edge-case facts for the game's rules: each loads a scene with Cargar, drives it through
 * Entrada's helpers and asserts what must not happen as well as what must. xUnit creates a new
 * instance for each test, so Prueba's constructor first resets timeScale and the shared static
 * flags. Each wait starts where the previous one ended, so the times add up.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;
using static Entrada;

/// <summary>
/// Las reglas, ramas y caminos de error sobre los que descansan los trabajos.
/// </summary>
public class Reglas : Prueba
{
    [Fact]
    public void NiñaColgadaNiDurantePersecucionNiAntesDeLaEspera()
    {
        Cargar("EscenaJuego");
        ActivadorNiñaColgada[] activadores = Object.FindObjectsOfType<ActivadorNiñaColgada>();
        GameObject niñaColgada = activadores[0].niñaColgada;
        EstadoPatrulla patrulla = GameObject.FindWithTag("Niña").GetComponent<EstadoPatrulla>();
        // The first activator sets a wait (Time.time + 60, as Trabajos.NiñaColgada asserts), so
        // the second one, entered 2.5 s later, falls inside that wait and must not fire.
        Entrar(activadores[0].GetComponent<Collider>());
        Esperar(2.5f);
        Entrar(activadores[1].GetComponent<Collider>());
        Assert.False(niñaColgada.activeSelf);

        //Pasada la espera: el mismo activador no vuelve a saltar, y el otro no durante una persecucion.
        EstadoJuego.tiempoActivador = 0;
        Entrar(activadores[0].GetComponent<Collider>());
        Assert.False(niñaColgada.activeSelf);
        // A chase started through colliderEnter blocks the second activator until colliderExit
        // ends it, and only then does that activator fire.
        Entrar(patrulla.colliderEnter);
        Entrar(activadores[1].GetComponent<Collider>());
        Assert.False(niñaColgada.activeSelf);
        Salir(patrulla.colliderExit);
        Entrar(activadores[1].GetComponent<Collider>());
        Assert.True(niñaColgada.activeSelf);
    }

    [Fact]
    public void OtroChoqueEstandoMuertoNoCambiaNada()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        GameObject cuadro = niña.GetComponent<EstadoNiña>().cuadro;
        Sonidos sonidos = Buscar<Sonidos>();
        // Dying brings up the panel and the sounds within 3.5 s (1 s to efectoPerder, then 2.5 s
        // more to the panel); a second collision while dead must bring none of them back.
        Chocar(niña);
        Esperar(3.5f);
        cuadro.SetActive(false);
        sonidos.efectoPerder.Stop();
        sonidos.grito.Stop();
        Chocar(niña);
        Esperar(3.5f);
        Assert.False(cuadro.activeSelf || sonidos.efectoPerder.isPlaying || sonidos.grito.isPlaying);
    }

    [Fact]
    public void OkSinVideoListoMuestraElAvisoYNoRevive()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        Chocar(niña);
        Esperar(3.5f);
        // Prueba's constructor left Advertisement.isInitialized false, so Ok finds no video: it
        // shows the notice and keeps the player dead, and the notice hides after 3 s.
        Buscar<Boton_Ok>().Ok();
        Publicidad publicidad = Buscar<Publicidad>();
        Assert.True(publicidad.cuadroAnuncioNoCargo.activeSelf);
        Assert.True(Buscar<EstadoJugador>().muerto && niña.GetComponent<EstadoNiña>().cuadro.activeSelf);
        AntesYDespues(3, () => !publicidad.cuadroAnuncioNoCargo.activeSelf);
        Assert.True(Buscar<EstadoJugador>().muerto);
    }

    [Fact]
    public void IdiomaGuardadoDesconocidoYTextosSinReaplicar()
    {
        PlayerPrefs.SetString("idioma", "frances");
        Cargar("EscenaMenu");
        Assert.Equal("frances", ManagerIdioma.idioma);
        Assert.Equal("Play", Texto("TextoJugar"));
        ManagerIdioma manager = Buscar<ManagerIdioma>();
        manager.Español();
        Assert.Equal("Jugar", Texto("TextoJugar"));
        // With inicializarTextos false, Ingles still changes the language but leaves the Spanish
        // texts in place.
        manager.inicializarTextos = false;
        manager.Ingles();
        Assert.Equal("ingles", ManagerIdioma.idioma);
        Assert.Equal("Jugar", Texto("TextoJugar"));
    }

    [Fact]
    public void SalirDelColliderTerminaLaPersecucionSoloConVida()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        CanvasGroup sangre = GameObject.FindWithTag("Sangre").GetComponent<CanvasGroup>();
        Entrar(patrulla.colliderEnter);
        Esperar(1);
        // Dying 1 s into the chase means leaving the exit collider ends nothing: patrol stays off,
        // blood stays at alpha 1 and run speed stays at 3.2 or more.
        Chocar(niña);
        Salir(patrulla.colliderExit);
        Esperar(1);
        Assert.False(patrulla.enabled);
        Assert.Equal(1, sangre.alpha);
        Assert.True(Buscar<FirstPersonController>().m_RunSpeed >= 3.2f);
    }

    [Fact]
    public void LlantoDeLaPatrullaSalvoQueEmpieceUnaPersecucion()
    {
        Cargar("EscenaJuego");
        GameObject niña = GameObject.FindWithTag("Niña");
        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        AudioSource llanto = niña.GetComponent<AudioSource>();
        Esperar(5);
        Entrar(patrulla.colliderEnter);
        Assert.False(llanto.isPlaying);
        Salir(patrulla.colliderExit);
        AntesYDespues(3, () => llanto.isPlaying);

        // Re-entering 1 s after leaving cancels the crying's pending return: at 1 + 2.5 = 3.5 s,
        // past the 3 s mark, it is still silent.
        Entrar(patrulla.colliderEnter);
        Salir(patrulla.colliderExit);
        Esperar(1);
        Entrar(patrulla.colliderEnter);
        Esperar(2.5f);
        Assert.False(llanto.isPlaying);
    }
}
