// Unity stand-in: the UI image. Nothing draws.
namespace UnityEngine.UI;

public class Image : Component
{
    public Sprite sprite;
    public float fillAmount = 1;
}
