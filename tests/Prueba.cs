using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Entrada;

//El estado del motor es compartido: las pruebas corren de a una.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base de las pruebas: cada una carga su escena con los constructores del ejemplo y fija los campos
/// estaticos de los que depende.
/// </summary>
public abstract class Prueba
{
    static Prueba()
    {
        Escenas.Registrar();
    }

    protected Prueba()
    {
        Time.timeScale = 1;
        EstadoJuego.diarioAgarrado = false;
        EstadoJuego.tiempoActivador = 0;
        Advertisement.isInitialized = false;
    }

    protected static T Buscar<T>()
    {
        return Object.FindObjectOfType<T>();
    }

    protected static GameObject Objeto(string nombre)
    {
        return Escenas.mostrados.Find(o => o.name == nombre);
    }

    protected static string Texto(string nombre)
    {
        return Objeto(nombre).GetComponent<Text>().text;
    }

    protected static string Escena()
    {
        return SceneManager.GetActiveScene().name;
    }

    //Si quien mira hacia el objetivo, sin contar la altura.
    protected static bool MiraHacia(Transform quien, Transform objetivo)
    {
        System.Numerics.Vector3 mira = quien.rotation * Vector3.forward, hacia = objetivo.position - quien.position;
        hacia.Y = 0;
        return System.Numerics.Vector3.Dot(System.Numerics.Vector3.Normalize(mira), System.Numerics.Vector3.Normalize(hacia)) > 0.99f;
    }

    //La condicion no se cumple un frame antes de los segundos dados, y si al llegar a ellos.
    protected static void AntesYDespues(float segundos, System.Func<bool> condicion)
    {
        Esperar(segundos - Frame);
        Assert.False(condicion());
        Esperar(Frame);
        Assert.True(condicion());
    }

    protected static string Consola(System.Action accion)
    {
        TextWriter anterior = System.Console.Out;
        StringWriter salida = new StringWriter();
        System.Console.SetOut(salida);
        try
        {
            accion();
        }
        finally
        {
            System.Console.SetOut(anterior);
        }
        return salida.ToString();
    }
}
