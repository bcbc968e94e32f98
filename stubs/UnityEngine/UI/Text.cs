// Stand-in for Unity's UnityEngine.UI.Text: the string it shows; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
