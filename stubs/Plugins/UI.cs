// Stand-in for Unity's UI package (UnityEngine.UI): the Text and InputField that the scripts switch
// on and off and read; plain state, nothing drawn.
namespace UnityEngine.UI
{
    public partial class Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
    public partial class InputField : Behaviour
    {
        public string text = "";
    }
}
