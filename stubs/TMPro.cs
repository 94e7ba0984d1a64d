// Stand-in for TextMesh Pro, which can't be had here: a label that holds its text.
namespace TMPro {
    public class TextMeshPro : UnityEngine.MonoBehaviour {
        public string text;
    }
}
