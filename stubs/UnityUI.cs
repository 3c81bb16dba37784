//替身：代替Unity的UI
namespace UnityEngine.UI;

public class Image : MonoBehaviour
{
}
