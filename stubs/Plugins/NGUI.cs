// Stand-in for the NGUI widgets that the game's scripts use: a label holding its text and a sprite
// holding its sprite name and tint. Nothing is drawn. Not NGUI's own code.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName = "";
    public Color color = new Color(1f, 1f, 1f);
}
