/*
 * Builds, for each of four scene names, the objects the game's scripts expect, and wires their
 * tags and fields by hand. Registrar hooks Construir to the scene-loaded event, so every load
 * empties mostrados and refills it with the objects the report later describes, in the order they
 * are created. Objeto creates, parents, activates and tags one object and can list it. Texto,
 * Sonido and Panel build on Objeto to add a translated Text, an AudioSource or a hidden fixed-text
 * panel. The scene builders then add the game's components and set their Inspector fields, so a
 * field that is never set here stays at its default.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Parte del motor: crea los objetos que tendria cada archivo de escena, con los componentes de src/ unidos
/// como los une la escena (tags, campos del Inspector). El arte que falta (mallas, sonidos, imagenes) queda vacio.
/// </summary>
public static class Escenas
{
    //Objetos que el ejemplo muestra al jugador, en orden.
    public static readonly List<GameObject> mostrados = new List<GameObject>();

    /// <summary>
    /// Call once, before the first scene load: each call adds another handler, and each handler
    /// would build the scene's objects again.
    /// </summary>
    public static void Registrar()
    {
        // Only the scene name is passed on; the load mode is ignored.
        SceneManager.sceneLoaded += (escena, modo) => Construir(escena.name);
    }

    public static void Construir(string nombreEscena)
    {
        // The previous scene's objects are destroyed by the load, so keeping them would make the
        // report print them as destroyed.
        mostrados.Clear();
        // A name other than these four builds nothing and leaves mostrados empty.
        switch (nombreEscena)
        {
            case "EscenaIdioma": EscenaIdioma(); break;
            case "EscenaMenu": EscenaMenu(); break;
            case "EscenaInicio": EscenaInicio(); break;
            case "EscenaJuego": EscenaJuego(); break;
        }
    }

    /// <summary>
    /// With no padre the object stays at the root. A null tag becomes "Untagged", Unity's default
    /// tag. mostrar puts the object in the report list.
    /// </summary>
    static GameObject Objeto(string nombre, GameObject padre = null, bool activo = true, string tag = null, bool mostrar = false)
    {
        GameObject objeto = new GameObject(nombre);
        objeto.transform.SetParent(padre == null ? null : padre.transform);
        // Active state is set before any component is added; in the engine's frame loop,
        // components on an inactive object get no Awake until the object becomes active in the
        // hierarchy.
        objeto.SetActive(activo);
        objeto.tag = tag ?? "Untagged";
        if (mostrar)
        {
            mostrados.Add(objeto);
        }
        return objeto;
    }

    /// <summary>
    /// Always listed. The Text starts empty and the two strings go only to TextoTraductor, so what
    /// the Text shows depends on that component.
    /// </summary>
    static GameObject Texto(string nombre, string español, string ingles, GameObject padre = null, bool activo = true, string tag = null)
    {
        GameObject objeto = Objeto(nombre, padre, activo, tag, true);
        objeto.AddComponent<Text>();
        TextoTraductor traductor = objeto.AddComponent<TextoTraductor>();
        traductor.TextoEspañol = español;
        traductor.TextoIngles = ingles;
        return objeto;
    }

    /// <summary>
    /// The sound's object is active and listed, and it is a child of padre, so hiding padre hides
    /// the sound in the report.
    /// </summary>
    static AudioSource Sonido(string nombre, GameObject padre)
    {
        return Objeto(nombre, padre, mostrar: true).AddComponent<AudioSource>();
    }

    /// <summary>
    /// Starts hidden. Its text is fixed and has no TextoTraductor, so it reads the same in both
    /// languages.
    /// </summary>
    static GameObject Panel(string nombre, string texto, GameObject padre = null)
    {
        GameObject panel = Objeto(nombre, padre, false, mostrar: true);
        panel.AddComponent<Text>().text = texto;
        return panel;
    }

    public static void EscenaIdioma()
    {
        // Both languages share one string here because this panel has no translator.
        Objeto("BotonesIdioma").AddComponent<Bot_Esc_Idioma>().cargando = Panel("PanelCargando", "Cargando... / Loading...");
    }

    public static void EscenaMenu()
    {
        Texto("TextoJugar", "Jugar", "Play");
        Texto("TextoOpciones", "Opciones", "Options");
        Texto("TextoSalir", "Salir", "Exit");
        Bot_Esc_Menu menu = Objeto("Menu").AddComponent<Bot_Esc_Menu>();
        // Unlike the panel in EscenaIdioma, this loading panel is a plain hidden object whose
        // translated text is a child, so showing the panel shows the text.
        menu.cargando = Objeto("PanelCargando", activo: false, mostrar: true);
        Texto("TextoCargando", "Cargando...", "Loading...", menu.cargando);
        //Los botones Español e Ingles del panel de opciones llaman a ManagerIdioma.
        menu.opciones = Objeto("PanelOpciones", activo: false, mostrar: true);
        Texto("TextoIdioma", "Idioma", "Language", menu.opciones);
        Texto("BotonEspañol", "Español", "Spanish", menu.opciones);
        Texto("BotonIngles", "Ingles", "English", menu.opciones);
        // Each of EscenaMenu and EscenaJuego adds its own ManagerIdioma with this flag set.
        Objeto("ManagerIdioma").AddComponent<ManagerIdioma>().inicializarTextos = true;
        Objeto("BotonPuntuar").AddComponent<Boton_Puntuar>();
        Objeto("CentroAdMob").AddComponent<CentroAdMob>();
        // The menu scene's CentroAdMob is a root object, so the next scene load destroys it along
        // with every other root object.
        Objeto("ReanudarTiempo").AddComponent<ReanudarTiempo>();
    }

    public static void EscenaInicio()
    {
        EscenaInicio inicio = Objeto("EscenaInicio").AddComponent<EscenaInicio>();
        inicio.textoCargando = Texto("TextoCargando", "Cargando...", "Loading...");
        // The sound hangs under the EscenaInicio object and is listed.
        inicio.efecto = Sonido("EfectoInicio", inicio.gameObject);
    }

    public static void EscenaJuego()
    {
        //Interfaz: controles con el joystick, sangre, hojas y textos.
        GameObject controles = Objeto("Controles", tag: "Controles", mostrar: true);
        // The report prints this Canvas's enabled state as the controls being active or not.
        controles.AddComponent<Canvas>();
        Objeto("Joystick", controles).AddComponent<Joystick>();
        // The blood overlay starts fully transparent; CanvasGroup keeps alpha within 0..1.
        Objeto("Sangre", tag: "Sangre", mostrar: true).AddComponent<CanvasGroup>().alpha = 0;
        GameObject textoHojas = Objeto("TextoHojas", tag: "TextoHojas", mostrar: true);
        // The counter starts at zero out of the seven notes created below.
        textoHojas.AddComponent<Text>().text = "0/7";
        Texto("TextoDiario", "Encontraste el diario: la puerta del final ya se abre.", "You found the diary: the last door opens now.", tag: "TextoDiario");
        // Tagged, so other scripts can find the light by tag; the report prints its intensity and
        // whether it is red.
        Light luzPrincipal = Objeto("LuzPrincipal", tag: "LuzPrincipal", mostrar: true).AddComponent<Light>();
        luzPrincipal.intensity = 5;

        //Jugador con su animacion de caminar y su camara.
        GameObject jugador = Objeto("Jugador", tag: "Jugador", mostrar: true);
        jugador.AddComponent<EstadoJugador>();
        // The player's object must carry a Collider: Entrada sends that collider, found through
        // the "Jugador" tag, with every trigger message.
        jugador.AddComponent<FirstPersonController>().m_RunSpeed = 1.2f;
        jugador.AddComponent<Collider>();
        GameObject cuerpo = Objeto("CuerpoJugador", jugador, mostrar: true);
        cuerpo.AddComponent<Animator>();
        GameObject camara = Objeto("Camara", cuerpo, mostrar: true);
        // The camera sits 1.6 units up inside the body, which is a child of the player.
        camara.transform.position = new Vector3(0, 1.6f, 0);
        camara.AddComponent<MirarNiña>().velocidad = 5;
        camara.AddComponent<CamaraDesparentar>();

        //Niña con sus estados (desactivados: MaquinaDeEstados activa la patrulla) y sus colliders.
        Transform[] wayPoints = new Transform[4];
        // Corner trace: i=0 gives (20,0,20), i=1 gives (20,0,-20), i=2 gives (-20,0,-20) and i=3
        // gives (-20,0,20), so the four points go round a 40-unit square in order.
        for (int i = 0; i < wayPoints.Length; i++)
        {
            wayPoints[i] = Objeto("WayPoint" + (i + 1)).transform;
            wayPoints[i].position = new Vector3(i < 2 ? 20 : -20, 0, i % 3 == 0 ? 20 : -20);
        }
        GameObject niña = Objeto("Niña", tag: "Niña");
        // The girl starts on WayPoint1.
        niña.transform.position = new Vector3(20, 0, 20);
        niña.AddComponent<NavMeshAgent>().stoppingDistance = 0.5f;
        niña.AddComponent<ControladorNavMeshAgent>();
        niña.AddComponent<MaquinaDeEstados>();
        EstadoPatrulla patrulla = niña.AddComponent<EstadoPatrulla>();
        // The disabled behaviours get no OnEnable or Update until they are enabled.
        patrulla.enabled = false;
        niña.AddComponent<EstadoPersecucion>().enabled = false;
        EstadoNiña estadoNiña = niña.AddComponent<EstadoNiña>();
        niña.AddComponent<MirarJugador>().velocidad = 5;
        niña.AddComponent<RecolocarNiña>().wayPoints = wayPoints;
        niña.AddComponent<AudioSource>();
        // Listed by hand after its components are added; listing it through Objeto would have the
        // same effect.
        mostrados.Add(niña);
        Objeto("CuerpoNiña", niña, mostrar: true).AddComponent<Animator>();
        ColisionadorSalir salir = Objeto("ColisionadorSalir").AddComponent<ColisionadorSalir>();
        // Chained assignment: the girl's own collider is colliderEnter for both components. The
        // exit collider belongs to the ColisionadorSalir object. Program triggers both through
        // patrulla's fields.
        salir.colliderEnter = patrulla.colliderEnter = niña.AddComponent<Collider>();
        salir.colliderExit = patrulla.colliderExit = salir.gameObject.AddComponent<Collider>();
        patrulla.wayPoints = wayPoints;

        //Sonidos y bombos.
        Sonidos sonidos = Objeto("Sonidos").AddComponent<Sonidos>();
        sonidos.grito = Sonido("Grito", sonidos.gameObject);
        sonidos.efectoPrincipio = Sonido("EfectoPrincipio", sonidos.gameObject);
        sonidos.efectoNota = Sonido("EfectoNota", sonidos.gameObject);
        sonidos.efectoPerder = Sonido("EfectoPerder", sonidos.gameObject);
        sonidos.efectoPersecucion = Sonido("EfectoPersecucion", sonidos.gameObject);
        sonidos.efectoViolin = Sonido("Violin", sonidos.gameObject);
        Bombos bombos = Objeto("Bombos").AddComponent<Bombos>();
        bombos.bombo1 = Sonido("Bombo1", bombos.gameObject);
        bombos.bombo2 = Sonido("Bombo2", bombos.gameObject);
        // Both drums are children of Bombos, so they are listed and reported with it.
        bombos.tiempoEspera = 0.5f;

        //Tres mesas, cada una con su diario; siete hojas con sus velas.
        EstadoJuego estadoJuego = Objeto("EstadoJuego").AddComponent<EstadoJuego>();
        estadoJuego.diarios = new GameObject[3];
        for (int i = 0; i < estadoJuego.diarios.Length; i++)
        {
            // The inner call runs first and creates the unlisted table, which becomes the listed
            // diary's parent.
            GameObject diario = estadoJuego.diarios[i] = Objeto("Diario" + (i + 1), Objeto("Mesa" + (i + 1)), mostrar: true);
            diario.AddComponent<DiarioMesa>();
            diario.AddComponent<MeshRenderer>();
            diario.AddComponent<Collider>();
        }
        for (int i = 1; i <= 7; i++)
        {
            Nota nota = Objeto("Hoja" + i, mostrar: true).AddComponent<Nota>();
            nota.gameObject.AddComponent<Collider>();
            // Worked values: notes 1..7 get tables 2,3,1,2,3,1,2, so table 1 has two notes, table
            // 2 three and table 3 two.
            nota.numeroMesa = i % 3 + 1;
            // Each note's candle starts hidden and is listed.
            nota.vela = Objeto("Vela" + i, activo: false, mostrar: true);
        }

        //Ultima puerta y habitacion final.
        Puerta puerta = Objeto("Puerta", mostrar: true).AddComponent<Puerta>();
        puerta.gameObject.AddComponent<Animator>();
        puerta.gameObject.AddComponent<Collider>();
        // Hidden until shown, with both translations.
        puerta.textoUltimaPuerta = Texto("TextoUltimaPuerta", "Necesitas el diario para abrir esta puerta.", "You need the diary to open this door.", activo: false);
        Objeto("HabitacionRestante", tag: "HabitacionRestante", mostrar: true).AddComponent<Animator>();
        ColisionadorHabitacion habitacion = Objeto("Habitacion").AddComponent<ColisionadorHabitacion>();
        habitacion.gameObject.AddComponent<Collider>();
        habitacion.gameObject.AddComponent<AudioSource>();
        // Listed by hand after its AudioSource is added, so the report follows that sound.
        mostrados.Add(habitacion.gameObject);
        habitacion.cuadroNegro = Objeto("CuadroNegro", activo: false, mostrar: true);
        habitacion.camara = Objeto("CamaraFinal", activo: false, mostrar: true);
        habitacion.luz = Objeto("LuzFinal", activo: false, mostrar: true);
        habitacion.cuadroGano = Texto("CuadroGano", "Escapaste.", "You escaped.", activo: false);
        // The final room gets the same counter object that the notes' scene uses.
        habitacion.textoHojas = textoHojas;

        //Vela que baja la luz y activadores de la niña colgada.
        ColisionadorVela vela = Objeto("ColisionadorVela").AddComponent<ColisionadorVela>();
        vela.gameObject.AddComponent<Collider>();
        // The trigger sits at x=5; Program moves the player to x=9, then 7, then 12 around it.
        vela.transform.position = new Vector3(5, 0, 0);
        vela.diferenciaRestar = 1;
        GameObject niñaColgada = Objeto("NiñaColgada", activo: false, mostrar: true);
        // Both activators point at the same hidden hanging girl.
        for (int i = 1; i <= 2; i++)
        {
            ActivadorNiñaColgada activador = Objeto("ActivadorNiñaColgada" + i).AddComponent<ActivadorNiñaColgada>();
            activador.gameObject.AddComponent<Collider>();
            activador.niñaColgada = niñaColgada;
        }

        //Muerte, revivir con publicidad y botones.
        estadoNiña.cuadro = Texto("CuadroMuerte", "Te atrapo. ¿Ver un video para revivir?", "She caught you. Watch a video to revive?", activo: false);
        Objeto("BotonOk", estadoNiña.cuadro).AddComponent<Boton_Ok>();
        Objeto("BotonNoGracias", estadoNiña.cuadro).AddComponent<Boton_NoGracias>();
        Publicidad publicidad = Objeto("Publicidad").AddComponent<Publicidad>();
        publicidad.cuadroNegro = Objeto("CuadroNegroAnuncio", activo: false, mostrar: true);
        publicidad.cuadroAnuncioNoCargo = Texto("CuadroAnuncioNoCargo", "El anuncio no cargo.", "The ad didn't load.", activo: false);
        Objeto("BotonMenu").AddComponent<Boton_Menu>();
        // This button goes back to the menu scene by name.
        Objeto("BotonCargarEscena").AddComponent<CargarEscena>().nombreEscena = "EscenaMenu";
        // The game scene needs its own CentroAdMob and ManagerIdioma, because loading a scene
        // destroys every root object of the previous one.
        Objeto("CentroAdMob").AddComponent<CentroAdMob>();
        Objeto("Capturador").AddComponent<Capturador>();
        Objeto("ManagerIdioma").AddComponent<ManagerIdioma>().inicializarTextos = true;
    }
}
