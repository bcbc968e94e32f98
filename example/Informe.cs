/*
 * After each step of the play-through, prints one line for each listed object whose description
 * changed since the last print. Paso runs one frame, then prints the game time and the step name.
 * When the active scene has changed, it empties its memory and names the new scene, so every
 * object of a new scene is printed once. Describir builds each object's text from the components
 * it carries, and F formats the numbers with the invariant culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Lo que el jugador ve y oye, leido de los objetos de la escena: escribe lo que cambio desde el paso anterior.
/// </summary>
public static class Informe
{
    /// <summary>
    /// Starts null, so the first Paso always reports the scene.
    /// </summary>
    static string escena;
    /// <summary>
    /// Last description printed for each object; emptied on a scene change so entries for destroyed
    /// objects are dropped.
    /// </summary>
    static readonly Dictionary<GameObject, string> antes = new Dictionary<GameObject, string>();

    //Corre un frame, el que el jugador ve despues de su accion, y escribe lo que cambio.
    public static void Paso(string paso)
    {
        // The frame runs before anything is read, so the report shows the state after that frame
        // has handled the step's input.
        Engine.RunFrame(Entrada.Frame);
        System.Console.WriteLine();
        // For example, Time.time 14.5 prints as "[ 14.50 s] " followed by the step name.
        System.Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[{0,6:0.00} s] {1}", Time.time, paso));
        if (SceneManager.GetActiveScene().name != escena)
        {
            escena = SceneManager.GetActiveScene().name;
            antes.Clear();
            System.Console.WriteLine("   escena: " + escena);
        }
        foreach (GameObject objeto in Escenas.mostrados)
        {
            string ahora = Describir(objeto);
            // An object with no entry yet counts as changed, so it is printed the first time.
            if (!antes.TryGetValue(objeto, out string previo) || previo != ahora)
            {
                System.Console.WriteLine("   " + objeto.name + ": " + ahora);
            }
            antes[objeto] = ahora;
        }
    }

    static string Describir(GameObject objeto)
    {
        if (objeto == null)
        {
            return "destruido";
        }
        // A hidden object is reported only as hidden; its components are not read.
        if (!objeto.activeInHierarchy)
        {
            return "oculto";
        }
        List<string> partes = new List<string>();
        Text texto = objeto.GetComponent<Text>();
        AudioSource sonido = objeto.GetComponent<AudioSource>();
        Light luz = objeto.GetComponent<Light>();
        CanvasGroup grupo = objeto.GetComponent<CanvasGroup>();
        Canvas canvas = objeto.GetComponent<Canvas>();
        Animator animator = objeto.GetComponent<Animator>();
        if (texto != null)
        {
            partes.Add("\"" + texto.text + "\"");
        }
        if (sonido != null)
        {
            // Worked cases: stopped gives "en silencio", playing at volume 0.5 gives "suena,
            // volumen 0.50", playing at volume 1 gives "suena".
            partes.Add(!sonido.isPlaying ? "en silencio" : sonido.volume < 1 ? F("suena, volumen {0:0.00}", sonido.volume) : "suena");
        }
        if (luz != null)
        {
            // Any colour other than exact red is reported as white.
            partes.Add(F("intensidad {0:0.0}, ", luz.intensity) + (luz.color.Equals(Color.red) ? "roja" : "blanca"));
        }
        if (grupo != null)
        {
            partes.Add(F("alfa {0:0.00}", grupo.alpha));
        }
        if (canvas != null)
        {
            partes.Add(canvas.enabled ? "activos" : "desactivados");
        }
        if (animator != null)
        {
            string[] parametros = { "activar", "persecuccion", "jugadorMuere", "jugadorRevive" };
            // Only the parameters that are true are appended. For example, speed 1 with "activar"
            // set gives "animacion a 1.0, activar".
            partes.Add(F("animacion a {0:0.0}", animator.speed) + string.Concat(parametros.Where(animator.GetBool).Select(p => ", " + p)));
        }
        if (objeto.GetComponent<MirarNiña>() != null)
        {
            partes.Add("mira hacia " + (objeto.transform.rotation * Vector3.forward) + (objeto.transform.parent == null ? "" : ", hija de " + objeto.transform.parent.name));
        }
        FirstPersonController controlador = objeto.GetComponent<FirstPersonController>();
        if (controlador != null)
        {
            partes.Add(F("en {1}, carrera {0:0.0}", controlador.m_RunSpeed, objeto.transform.position) + (controlador.enabled ? "" : ", sin control"));
        }
        NavMeshAgent agente = objeto.GetComponent<NavMeshAgent>();
        if (agente != null)
        {
            // Every object with a NavMeshAgent must also carry an EstadoPersecucion, which is read
            // here without a null check.
            partes.Add(F("en {1}, velocidad {0:0}", agente.speed, objeto.transform.position) + (objeto.GetComponent<EstadoPersecucion>().persiguiendo ? ", persigue" : ""));
        }
        // An active object with none of these components reads "visible".
        return partes.Count == 0 ? "visible" : string.Join("; ", partes);
    }

    /// <summary>
    /// valor fills {0} and otro fills {1}, so a format may use the second value before the first,
    /// as the player's line does.
    /// </summary>
    static string F(string formato, float valor, object otro = null)
    {
        return string.Format(CultureInfo.InvariantCulture, formato, valor, otro);
    }
}
