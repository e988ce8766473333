/*
 * ShowPanel reads ModeController.instance.gameType and sets funModeButton, textText and every
 * object in listObjs to match: all hidden in Practice mode, all shown otherwise, with
 * PluginManagerScript.Instance.ShowAdmob(false) called only on the showing path.
 */
using UnityEngine;
using System.Collections.Generic;
public class ButtonOFf : MonoBehaviour {
    public GameObject funModeButton;
    public GameObject textText;
    public List<GameObject> listObjs;
    public void ShowPanel()
    {
        if (ModeController.instance.gameType == GameType.Practice)
        {            
            // Turning off the collider as well as the renderer stops the hidden button from being
            // hit by collider-based input.
            funModeButton.collider.enabled = false;
            funModeButton.renderer.enabled  = false;
            textText.renderer.enabled = false;
            
            foreach (GameObject elem in listObjs)
            {
                elem.active = false;
                elem.renderer.enabled = false;
            }
        }
        else
        {
            PluginManagerScript.Instance.ShowAdmob(false);
            funModeButton.collider.enabled = true;
            funModeButton.renderer.enabled = true;
            textText.renderer.enabled = true;
            foreach (GameObject elem in listObjs)
            {
                elem.active = true;
                elem.renderer.enabled = true;
            }
        }
        
    }
}
