// Stand-in for the NGUI widgets the menus and HUD use. Nothing is drawn: each keeps what the
// scripts set, so a screen can be read back. Buttons are pressed by calling the public method
// NGUI would call.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
    public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UISprite : MonoBehaviour
{
    public float fillAmount = 1f;
}

public class UIButton : MonoBehaviour
{
    public string normalSprite;
}

public class TypewriterEffect : MonoBehaviour
{
}
