/*
 * Applies a font from TextController's registry and a localized string to the SpriteText on the
 * same object. When buttonMaxToLeft is set, it also resizes the button to fit the text. ShowPanel
 * measures the grandparent's renderer bounds in screen pixels through the first input camera,
 * works out the pixel width the text plus margins needs, passes the difference to the
 * grandparent's SidePositioning, and then places the text inside the button. MoveTextToLeft moves
 * the text to 15 screen pixels from the left edge.
 */
using UnityEngine;

public class TextSetup : MonoBehaviour
{
    public Text TextID;
    public CustomText CustomTextID;
    public MyFont Font;
    public bool fitToParentRenderer;
    public bool scaleToButton;
    public bool buttonMaxToLeft;
    public float leftSpace;
    public float rightSpace;
    public CoButtons myCoButtons;

    void Start()
    {

    }
    public void ShowPanel()
    {
        SpriteText component = GetComponent<SpriteText>();
        if (component != null)
        {
            // The registry lookup throws if ReloadFont has not loaded this Font.
            component.SetFont(TextController.instance.FontDictionary[Font].asset, TextController.instance.FontDictionary[Font].material);
            component.font = TextController.instance.FontDictionary[Font].asset;
            component.characterSpacing = 1.1f;


            component.SetCharacterSize(TextController.instance.FontDictionary[Font].size);
            // The Custom value switches the lookup to CustomTextID; every other value is looked up
            // directly.
            if (TextID == Text.Custom)
            {
                component.Text = Localization.instance.GetString(CustomTextID);
            }
            else
            {
                component.Text = Localization.instance.GetString(TextID);
            }

            if (scaleToButton)
            {
            }
            if (fitToParentRenderer)
            {
            }
            if (buttonMaxToLeft)
            {


                // The grandparent carries the renderer whose bounds define the button, and the
                // parent is the button transform that is rotated below.
                Transform parent = transform.parent.parent;
                Bounds myBound = parent.renderer.bounds;
                Camera myCamera = ButtonManager.instace.InputCameras[0];


                Vector3 MinPoint = new Vector3(myBound.min.x, myBound.min.y, myBound.min.z);
                Vector3 MaxPoint = new Vector3(myBound.max.x, myBound.max.y, myBound.max.z);

                Vector2 minPoint = myCamera.WorldToScreenPoint(MinPoint);
                Vector2 maxPoint = myCamera.WorldToScreenPoint(MaxPoint);

                float ButtonWidthInPixels = (maxPoint.x - minPoint.x);
                float ButtonSizeX = myBound.size.x;
                // This converts world units to pixels. For bounds 2 units wide that cover 200
                // pixels, the result is 100 pixels per unit, so text 0.5 units wide measures 50
                // pixels.
                float pixelsInOneWorldPoint = ButtonWidthInPixels / ButtonSizeX;

                float TextWidthInPixels = renderer.bounds.size.x;
                float TextPixels = TextWidthInPixels * pixelsInOneWorldPoint;

                // The margins are fractions of screen width. On a 960-pixel screen, 0.05 gives 48
                // pixels.
                float LeftSpaceInPixels = Screen.width * leftSpace;
                float RightSpaceInPixels = Screen.width * rightSpace;
                float DesirableWidthOfInPixels = (TextWidthInPixels * pixelsInOneWorldPoint + LeftSpaceInPixels + RightSpaceInPixels);



                // Without a SidePositioning on the grandparent, nothing is resized or moved and
                // Raport is not called.
                if (parent.GetComponent<SidePositioning>() == null) return;
                // The value is the negated surplus width. With a 200-pixel button and 50 + 48 + 48
                // = 146 pixels needed, pixelsFromEdge is -54.
                parent.GetComponent<SidePositioning>().pixelsFromEdge = -(int)(ButtonWidthInPixels - DesirableWidthOfInPixels);
                parent.GetComponent<SidePositioning>().ShowPanel();
                Transform buttonTransform = transform.parent;
                Quaternion buttonRotation = buttonTransform.rotation;
                buttonTransform.rotation = Quaternion.identity;
                // The X offset is half the button minus half the text, minus the right margin,
                // plus 10 pixels, converted back to units. With the numbers above, (100 - 25 - 48
                // + 10) / 100 = 0.37. Y is fixed at 0.15.
                Vector3 DesiredPosition = new Vector3((ButtonWidthInPixels * 0.5f - (TextPixels * 0.5f + RightSpaceInPixels) + 10f) / pixelsInOneWorldPoint, 0.15f, 0);
                
                transform.localPosition = DesiredPosition;
                buttonTransform.rotation = buttonRotation;

                if (myCoButtons != null)
                {
                    myCoButtons.Raport();
                }
            }
        }
        else
        {
            Debug.LogWarning("There is no SpriteText connected to gameObject: " + gameObject.name);
        }
    }

    /// <summary>
    /// Clears the parent's rotation so the world-to-screen round trip is not skewed by the button's
    /// tilt, and restores it at the end. The screen Y and the object's Z are kept, and only the
    /// screen X is forced to 15.
    /// </summary>
    public void MoveTextToLeft()
    {
        Transform ParentOfButton = transform.parent;
        Quaternion BottonRotation = ParentOfButton.rotation;
        ParentOfButton.rotation = Quaternion.identity;
        Camera myCamera = ButtonManager.instace.InputCameras[0];
        Vector2 localPositionInPixels = myCamera.WorldToScreenPoint(transform.position);
        localPositionInPixels.x = 15;
        transform.position = new Vector3(myCamera.ScreenToWorldPoint(localPositionInPixels).x, myCamera.ScreenToWorldPoint(localPositionInPixels).y, transform.position.z);
        ParentOfButton.rotation = BottonRotation;
    }


}
