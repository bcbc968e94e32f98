/*
 * Plays the game once, by script, from the language screen to quitting. It alternates Entrada's
 * inputs, waits of whole frames and Informe.Paso, which runs one more frame and prints what
 * changed. A fixed Random seed makes each run repeat the same way. Escenas.Registrar runs before
 * the first Cargar so that every loaded scene gets built. The quitting handler sets terminado,
 * which the last step reads. The step labels name the times the waits reach, so changing one wait
 * shifts everything reported after it.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using static Entrada;

/// <summary>
/// Juega el juego una vez de principio a fin, como lo haria un jugador, y escribe paso a paso lo que ve y oye.
/// </summary>
public static class Program
{
    static bool terminado;

    public static void Main()
    {
        // Seed 7 makes every random draw in the game the same on each run.
        Random.InitState(7);
        Escenas.Registrar();
        // Registered before any scene loads; the last step uses it to tell whether Salir ended the
        // game.
        Application.quitting += () => terminado = true;
        Cargar("EscenaIdioma");
        Informe.Paso("Inicio del juego");

        // Button handlers are called directly, as a tap on that button would.
        Object.FindObjectOfType<Bot_Esc_Idioma>().Español();
        // Esperar(0.5f) runs 32 frames of 1/64 s. Each Paso adds one more frame, so printed times
        // run slightly past the labels.
        Esperar(0.5f);
        Informe.Paso("Toca Español: a los 0.5 s");
        Esperar(0.5f);
        Informe.Paso("Al segundo");

        Bot_Esc_Menu menu = Object.FindObjectOfType<Bot_Esc_Menu>();
        menu.Opciones();
        Informe.Paso("Toca Opciones");
        Object.FindObjectOfType<ManagerIdioma>().Ingles();
        Informe.Paso("Toca Ingles en las opciones");
        menu.Opciones_Salir();
        Informe.Paso("Cierra las opciones");
        Object.FindObjectOfType<Boton_Puntuar>().Puntuar();
        // Puntuar and Jugar happen in the same frame, with no wait between them.
        menu.Jugar();
        Esperar(0.2f);
        Informe.Paso("Puntua el juego y toca Jugar: a los 0.2 s");
        Esperar(0.8f);

        Informe.Paso("La intro");
        Esperar(4.5f);
        Informe.Paso("A los 4.5 s");
        Esperar(10);
        Informe.Paso("A los 14.5 s");
        Esperar(0.5f);
        Informe.Paso("A los 15 s: la casa");

        // Found once, while the game scene is loaded; every later step uses this reference.
        GameObject niña = GameObject.FindWithTag("Niña");
        // Caminar marks the joystick as touched and moves the player straight to the point.
        Caminar(new Vector3(0, 0, 2));
        Esperar(1);
        Informe.Paso("Camina con el joystick");
        Soltar();
        Esperar(3);
        Informe.Paso("Suelta el joystick");

        Collider vela = Object.FindObjectOfType<ColisionadorVela>().GetComponent<Collider>();
        // The trigger is at x=5, so the player enters at x=9 and then comes closer, to x=7.
        Caminar(new Vector3(9, 0, 0));
        Entrar(vela);
        Caminar(new Vector3(7, 0, 0));
        Informe.Paso("Entra en la luz de la vela y se acerca");
        Caminar(new Vector3(12, 0, 0));
        Salir(vela);
        Informe.Paso("Sale de la luz de la vela");

        Entrar(Object.FindObjectOfType<ActivadorNiñaColgada>().GetComponent<Collider>());
        Informe.Paso("Pisa el activador de la niña colgada");
        Esperar(2.5f);
        Informe.Paso("2.5 s despues");
        Esperar(8);
        Informe.Paso("Pasan los 15 s de la camara");

        Puerta puerta = Object.FindObjectOfType<Puerta>();
        Clic(puerta.gameObject);
        Informe.Paso("Toca la ultima puerta sin el diario");
        Esperar(4);
        Informe.Paso("4 s despues");

        // The first five notes in the order FindObjectsOfType returns; indexes 5 and 6 are picked
        // up later.
        Nota[] hojas = Object.FindObjectsOfType<Nota>();
        for (int i = 0; i < 5; i++)
        {
            Clic(hojas[i].gameObject);
        }
        Informe.Paso("Recoge cinco hojas");

        EstadoPatrulla patrulla = niña.GetComponent<EstadoPatrulla>();
        // Positions are taken relative to the girl, because she moves between steps.
        Caminar(niña.transform.position + new Vector3(3, 0, 0));
        Entrar(patrulla.colliderEnter);
        Esperar(2);
        Informe.Paso("Entra en el collider de la niña: persecucion, 2 s despues");
        Caminar(niña.transform.position + new Vector3(20, 0, 0));
        Salir(patrulla.colliderExit);
        Esperar(2);
        Informe.Paso("Escapa: sale del collider de la niña, 2 s despues");
        Esperar(3);
        Informe.Paso("3 s despues");

        Caminar(niña.transform.position + new Vector3(3, 0, 0));
        Entrar(patrulla.colliderEnter);
        Esperar(1);
        Informe.Paso("Otra persecucion");
        // The girl receives OnCollisionEnter carrying the player's object.
        Chocar(niña);
        Esperar(1);
        Informe.Paso("La niña lo atrapa: 1 s despues");
        Esperar(2.5f);
        Informe.Paso("A los 3.5 s");

        Boton_Ok ok = Object.FindObjectOfType<Boton_Ok>();
        ok.Ok();
        // Advertisement.IsReady returns whether Initialize has been called, so this first tap
        // finds no video.
        Informe.Paso("Toca Ok sin video listo");
        Esperar(3);
        Informe.Paso("3 s despues");
        // After this call IsReady returns true for any placement.
        Advertisement.Initialize("1234567");
        ok.Ok();
        Informe.Paso("El servicio de anuncios ya inicio: toca Ok y mira el video");
        Salir(patrulla.colliderExit);
        Informe.Paso("La niña ya esta lejos: el jugador queda fuera de su collider");
        Esperar(1);
        Informe.Paso("1 s despues");

        Clic(hojas[5].gameObject);
        Clic(hojas[6].gameObject);
        Informe.Paso("Recoge las dos hojas que faltan");
        Clic(Object.FindObjectOfType<DiarioMesa>().gameObject);
        Informe.Paso("Toca el diario");
        Esperar(4);
        Informe.Paso("4 s despues");
        Clic(puerta.gameObject);
        Informe.Paso("Toca la ultima puerta");

        Entrar(Object.FindObjectOfType<ColisionadorHabitacion>().GetComponent<Collider>());
        Informe.Paso("Entra en la habitacion");
        Esperar(1);
        Informe.Paso("1 s despues");
        Esperar(10.9f);
        Informe.Paso("A los 11.9 s");
        Esperar(7.2f);
        Informe.Paso("A los 19.1 s");

        Object.FindObjectOfType<Capturador>().capturar = true;
        Informe.Paso("Saca una captura");
        Object.FindObjectOfType<Boton_Menu>().Menu();
        // With the frame run by Paso, this gives the two frames a scene load needs: the load
        // happens at the end of one frame and the new objects wake in the next.
        Esperar(Frame);
        Informe.Paso("Toca Menu");
        Object.FindObjectOfType<Bot_Esc_Menu>().Salir();
        // terminado is true only if Application.quitting was raised during Salir.
        Informe.Paso(terminado ? "Toca Salir: el juego termina" : "Toca Salir");
    }
}
