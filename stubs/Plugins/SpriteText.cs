// Stand-in for the EZ GUI bitmap text component: it only holds the text and its font settings.
using UnityEngine;

public class SpriteText : MonoBehaviour
{
    public string text = string.Empty;
    public TextAsset font;
    public Material fontMaterial;
    public float characterSpacing = 1;
    public float characterSize = 1;

    public string Text
    {
        get { return text; }
        set { text = value; }
    }

    public void SetFont(TextAsset newFont, Material newMaterial)
    {
        font = newFont;
        fontMaterial = newMaterial;
    }

    public void SetCharacterSize(float size)
    {
        characterSize = size;
    }
}
