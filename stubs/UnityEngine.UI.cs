// Stand-in for Unity's UI: the Text in which the windows show their messages.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
