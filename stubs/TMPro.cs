// Stand-in for TextMesh Pro: a text component.
namespace TMPro;

public class TextMeshProUGUI : UnityEngine.Component { public string text; }
