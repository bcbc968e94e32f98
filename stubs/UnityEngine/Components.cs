// Stand-in for Unity's Light, AudioSource, Animator, Collider, Collision, Canvas, CanvasGroup and MeshRenderer:
// their state only; nothing is lit, heard, animated or drawn. Only the members that src/ and the engine's part call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1;
    }

    public class AudioSource : Behaviour
    {
        private float volumen = 1;
        private bool sonando;

        // Like Unity, kept within 0..1.
        public float volume
        {
            get { return volumen; }
            set { volumen = Mathf.Clamp(value, 0, 1); }
        }

        public bool isPlaying
        {
            get { return sonando; }
        }

        public void Play()
        {
            sonando = true;
        }

        public void Stop()
        {
            sonando = false;
        }
    }

    // Parameters only: GetBool reads what SetBool or SetTrigger set.
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> parametros = new Dictionary<string, bool>();
        public float speed = 1;

        public void SetTrigger(string name)
        {
            parametros[name] = true;
        }

        public void SetBool(string name, bool value)
        {
            parametros[name] = value;
        }

        public bool GetBool(string name)
        {
            return parametros.TryGetValue(name, out bool valor) && valor;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Collision
    {
        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        private float alfa = 1;

        // Like Unity, kept within 0..1.
        public float alpha
        {
            get { return alfa; }
            set { alfa = Mathf.Clamp(value, 0, 1); }
        }
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }
}
