// Stand-in for Unity's PlayerPrefs and Application. PlayerPrefs are kept in the file PlayerPrefs.txt of the
// working folder, so that the next start reads them. There is no store, browser or renderer: OpenURL prints the
// address, Quit prints and raises quitting (the engine's part ends the game on it), CaptureScreenshot writes an
// empty placeholder file of that name.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private const string Archivo = "PlayerPrefs.txt";

        private static Dictionary<string, string> Leer()
        {
            return File.Exists(Archivo)
                ? File.ReadAllLines(Archivo).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();
        }

        private static void Guardar(string key, string value)
        {
            Dictionary<string, string> valores = Leer();
            valores[key] = value;
            File.WriteAllLines(Archivo, valores.Select(p => p.Key + "\t" + p.Value));
        }

        public static string GetString(string key)
        {
            return Leer().TryGetValue(key, out string valor) ? valor : "";
        }

        public static void SetString(string key, string value)
        {
            Guardar(key, value);
        }

        public static int GetInt(string key)
        {
            return int.TryParse(GetString(key), out int valor) ? valor : 0;
        }

        public static void SetInt(string key, int value)
        {
            Guardar(key, value.ToString());
        }
    }

    public static class Application
    {
        public static event System.Action quitting;

        public static void OpenURL(string url)
        {
            System.Console.WriteLine("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            System.Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }

        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, new byte[0]);
        }
    }
}
