/*
 * Picks a device class from the screen width when the object wakes and holds the font and rating
 * materials whose textures are swapped to match it. Awake loads the four materials from Resources,
 * sets the static actType and publishes the static instance. LoadGraphicsForResolution then points
 * those same materials at the small, small-HD or HD textures for a given device type. ClearAll
 * drops the material references and destroys the rating material.
 */
using UnityEngine;

// EVENT LIST
// ON AWAKE ----- set which device graphics to use
public class GraphicsSelector : MonoBehaviour
{

    public enum DeviceType{
        IPAD2,
        IPAD3,
        IPHONE3GS,
        IPHONE4
    }

    /// <summary>
    /// Static, so other scripts can read the chosen device without a reference to this object. It
    /// is written only in Awake.
    /// </summary>
    public static DeviceType actType;
    public static GraphicsSelector instance;

    public Material ipad3_game;
    public Material ipad3_menu;
    public Material ipad3_rta;

    public Material font2_0;
    public Material font_0;
    public Material red_font2_0;

    public string loadedLevelName;

    void Awake()
    {
        int x = Screen.width;

        loadedLevelName = Application.loadedLevelName;

        // Set as the default first, so a width that no branch below matches keeps iPad 2 assets.
        // For example, a width of 800 stays IPAD2, while 1136 matches the second branch and
        // becomes IPHONE4.
        actType = DeviceType.IPAD2;

        // The `as` casts leave a field null when the named resource is missing or is not a
        // Material. LoadGraphicsForResolution would then fail when it uses that field.
        ipad3_rta = Resources.Load("rate_this_app") as Material;
        font2_0 = Resources.Load("font2_0") as Material;
        font_0 = Resources.Load("font_0") as Material;
        red_font2_0 = Resources.Load("red_font2_0") as Material;

        if (x == 480 || x == 320){ // if iphone 3gs
             actType = DeviceType.IPHONE3GS;
        }else
        if (x == 960 || x == 640 || x == 1136){ // if iphone 4 
             actType = DeviceType.IPHONE4;
        }else
        if (x == 1024 || x == 768){
             actType = DeviceType.IPAD2;
         }else 
        if (x == 2048 || x == 1536){
             actType = DeviceType.IPAD3;
        }
        
        // Assigned last, so code that reaches the object through instance finds actType and the
        // materials already set.
        instance = this;

    }

    /// <summary>
    /// Only the rating material is destroyed. The game and menu materials are released by nulling
    /// the references, and the font materials are left as they are.
    /// </summary>
    public void ClearAll(){
        ipad3_game = null;
        ipad3_menu = null;
        Destroy(ipad3_rta);
        ipad3_rta = null;
    }


    public void LoadMenuBkg(){

    }

    /// <summary>
    /// Loads mainTex from Resources and assigns it as the material's _MainTex. If the name is not
    /// found, the texture slot is set to null.
    /// </summary>
    public void LoadTexs(Material mat, string alphaTex, string mainTex){
        Debug.LogError("LOADING TEX " + mainTex);
        Texture2D texTemp;

        texTemp = Resources.Load(mainTex) as Texture2D;

        mat.SetTexture("_MainTex", texTemp);
    }

    /// <summary>
    /// In the editor this returns at once, so the materials keep whatever textures they were loaded
    /// with. IPAD2 and IPHONE4 load the same assets, IPAD3 uses the HD rating image, and IPHONE3GS
    /// uses the smallest set. Because these are the loaded material assets, every renderer sharing
    /// a material shows the new texture.
    /// </summary>
    public void LoadGraphicsForResolution (DeviceType type) {


        if (Application.isEditor){ // do not load high res for testing
            return;
        }


        switch (type){

            case DeviceType.IPAD2:
                Debug.Log("!!! IPAD2");
                LoadTexs( ipad3_rta, "rate_this_appSmall_alpha", "rate_this_appSmall");
                font2_0.mainTexture = Resources.Load("font2_0HD") as Texture2D;
                font_0.mainTexture = Resources.Load("font_0HD") as Texture2D;
                red_font2_0.mainTexture = Resources.Load("red_font2_0HD") as Texture2D;
            break;

            case DeviceType.IPAD3:
                Debug.Log("!!! IPAD3");
                LoadTexs( ipad3_rta, "rate_this_appHD_alpha", "rate_this_appHD");
                font2_0.mainTexture = Resources.Load("font2_0HD") as Texture2D;
                font_0.mainTexture = Resources.Load("font_0HD") as Texture2D;
                red_font2_0.mainTexture = Resources.Load("red_font2_0HD") as Texture2D;
            break;

            case DeviceType.IPHONE3GS:
                Debug.Log("!!! IPHONE3GS");
                LoadTexs( ipad3_rta, "rate_this_appVerySmall_alpha", "rate_this_appVerySmall");
                font2_0.mainTexture = Resources.Load("font2_0Small") as Texture2D;
                font_0.mainTexture = Resources.Load("font_0Small") as Texture2D;
                red_font2_0.mainTexture = Resources.Load("red_font2_0Small") as Texture2D;
            break;

            case DeviceType.IPHONE4:
                Debug.Log("!!! IPHONE4");
                LoadTexs( ipad3_rta, "rate_this_appSmall_alpha", "rate_this_appSmall");
                font2_0.mainTexture = Resources.Load("font2_0HD") as Texture2D;
                font_0.mainTexture = Resources.Load("font_0HD") as Texture2D;
                red_font2_0.mainTexture = Resources.Load("red_font2_0HD") as Texture2D;

            break;
    
        }

    }

    // Update is called once per frame
    void Update () {
	
	}
}
