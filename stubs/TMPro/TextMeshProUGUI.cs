// Stand-in for TextMeshPro's UI text component (TMPro.TextMeshProUGUI): the text and colour are kept; nothing is drawn.
using UnityEngine.UI;

namespace TMPro
{
    public class TextMeshProUGUI : MaskableGraphic
    {
        public string text = "";
    }
}
