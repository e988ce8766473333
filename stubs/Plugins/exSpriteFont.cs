// Stand-in for the ex2D sprite font component: it only holds its text.
using UnityEngine;

public class exSpriteFont : MonoBehaviour
{
    public string text = string.Empty;
}
