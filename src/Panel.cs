/*
 * Shows a panel by registering it with PanelManager, activating its hierarchy and broadcasting
 * ShowPanel to it; hiding only deactivates the hierarchy.
 */
using UnityEngine;

public class Panel : MonoBehaviour
{
    public SpriteText text;
    public SpriteText text2;
    bool firstShow = true;
    public void Show()
    {
        PanelManager.instance.ShowNewPanel(this);
        gameObject.SetActiveRecursively(true);

        switch (gameObject.name)
        {
            case "MainMenu":
                // The first MainMenu show skips BackToMenu; each later show calls it.
                if (firstShow)
                    firstShow = false;
                else
                    Sruginy.instance.BackToMenu();
                break;
        }

        gameObject.BroadcastMessage("ShowPanel", SendMessageOptions.DontRequireReceiver);

        UI.instance.SetRemoveBallPointer();
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }
}
