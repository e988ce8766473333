/*
 * Keeps a registry that maps each MyFont value to a MyFontClass holding a material, a
 * font-definition TextAsset and a character size, all loaded from Resources. ReloadFont clears the
 * registry and calls one of four loaders chosen by device type and language. Each loader builds
 * five MyFontClass objects, and each constructor adds itself to
 * TextController.instance.FontDictionary. Start must run before ReloadFont or any MyFontClass is
 * built, since it sets instance and creates the dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class TextController : MonoBehaviour
{
    public static TextController instance;
    /// <summary>
    /// Filled only by the MyFontClass constructor. Dictionary.Add throws on a duplicate key, so a
    /// second load needs the Clear in ReloadFont.
    /// </summary>
    public Dictionary<MyFont, MyFontClass> FontDictionary;
    public List<Material> FontMaterials;
    public List<TextAsset> FontAssets;

    void Start()
    {
        FontDictionary = new Dictionary<MyFont, MyFontClass>();
        instance = this;
    }

    public void ReloadFont()
    {
        FontDictionary.Clear();
        // The listed devices split into a small group and a large iPad3 group. Any other device
        // type leaves the dictionary empty.
        switch (DeviceDetector.instance.deviceType)
        {
            case DeviceType.iPhone3GS:
            case DeviceType.iPhone4:
            case DeviceType.iPad1:
            case DeviceType.iPad2:
                // English uses the loaders whose resource names contain "2". Every other language
                // uses the Ciapate loaders.
                switch (GameController.instance.language)
                {
                    case Language.EN:
                        LoadSmallNormal();
                        break;
                    default:
                        LoadSmallCiapate();
                        break;
                }
                break;
            case DeviceType.iPad3:
                switch (GameController.instance.language)
                {
                    case Language.EN:
                        LoadBigNormal();
                        break;
                    default:
                        LoadBigCiapate();
                        break;
                }
                break;

        }
    }

    public void LoadSmallNormal()
    {
        // The locals are never read because each constructor registers itself. The small size,
        // 0.4880905, is exactly half of 0.976181.
        MyFontClass FontPoints = new MyFontClass(MyFont.SoccerPoints, "SoccerPoints", 0.976181f);
        MyFontClass FontBigRed = new MyFontClass(MyFont.SoccerBigRed, "SoccerRed2Small", 0.976181f);
        MyFontClass FontSmallRed = new MyFontClass(MyFont.SoccerSmallRed, "SoccerRed2Small", 0.4880905f);
        MyFontClass FontSmallBlack = new MyFontClass(MyFont.SoccerSmallBlack, "SoccerBlack2Small", 0.4880905f);
        MyFontClass FontUI = new MyFontClass(MyFont.SoccerUI, "SoccerUISmall", 0.4880905f);
    }
    public void LoadBigNormal()
    {
        MyFontClass FontPoints = new MyFontClass(MyFont.SoccerPoints, "SoccerPoints", 0.976181f);
        MyFontClass FontBigRed = new MyFontClass(MyFont.SoccerBigRed, "SoccerRed2Big", 0.976181f);
        MyFontClass FontSmallRed = new MyFontClass(MyFont.SoccerSmallRed, "SoccerRed2Small", 0.4880905f);
        MyFontClass FontSmallBlack = new MyFontClass(MyFont.SoccerSmallBlack, "SoccerBlack2Small", 0.4880905f);
        MyFontClass FontUI = new MyFontClass(MyFont.SoccerUI, "SoccerUIBig", 0.4880905f);
    }


    /// <summary>
    /// Both Ciapate loaders use the SoccerRedSmall resource for the UI font, whatever the device
    /// size.
    /// </summary>
    public void LoadSmallCiapate()
    {
        MyFontClass FontPoints = new MyFontClass(MyFont.SoccerPoints, "SoccerPoints", 0.976181f);
        MyFontClass FontBigRed = new MyFontClass(MyFont.SoccerBigRed, "SoccerRedSmall", 0.976181f);
        MyFontClass FontSmallRed = new MyFontClass(MyFont.SoccerSmallRed, "SoccerRedSmall", 0.4880905f);
        MyFontClass FontSmallBlack = new MyFontClass(MyFont.SoccerSmallBlack, "SoccerBlackSmall", 0.4880905f);

        MyFontClass FontUI = new MyFontClass(MyFont.SoccerUI, "SoccerRedSmall", 0.4880905f);
    }
    public void LoadBigCiapate()
    {
        MyFontClass FontPoints = new MyFontClass(MyFont.SoccerPoints, "SoccerPoints", 0.976181f);
        MyFontClass FontBigRed = new MyFontClass(MyFont.SoccerBigRed, "SoccerRedBig", 0.976181f);
        MyFontClass FontSmallRed = new MyFontClass(MyFont.SoccerSmallRed, "SoccerRedSmall", 0.4880905f);
        MyFontClass FontSmallBlack = new MyFontClass(MyFont.SoccerSmallBlack, "SoccerBlackSmall", 0.4880905f);

        MyFontClass FontUI = new MyFontClass(MyFont.SoccerUI, "SoccerRedSmall", 0.4880905f);
    }


    void Update()
    {
    }

}
/// <summary>
/// Holds one loaded font. The constructor loads both resources and registers the object under
/// fontType in the controller's dictionary.
/// </summary>
public class MyFontClass
{
    public float size;
    public Material material;
    public TextAsset asset;
    public MyFont fontType;
    public MyFontClass(MyFont fontType, string FontName, float size)
    {
        this.size = size;
        // With FontName "SoccerPoints", the paths are "Fonts/SoccerPoints/SoccerPointsM" for the
        // material and "Fonts/SoccerPoints/SoccerPointsT" for the definition.
        string materialPath = "Fonts/" + FontName + "/" + FontName + "M";
        string assetPath = "Fonts/" + FontName + "/" + FontName + "T";

        material = Resources.Load(materialPath) as Material;
        asset = Resources.Load(assetPath) as TextAsset;
        // A missing resource is only logged. The entry is still registered with a null material or
        // asset.
        if (material == null)
        {
            Debug.LogError("No material found at path: " + materialPath);
        }
        if (asset == null)
        {
            Debug.LogError("No font definition found at path: " + assetPath);
        }
        // Adding a fontType that is already present throws, after both resources have been loaded.
        TextController.instance.FontDictionary.Add(fontType, this);
    }
}
