/*
 * Sets per-device layout. Awake records the object's starting local position and scale, and
 * ShowPanel applies the preset assigned to the current device. Presets A, B and C come from
 * inspector fields, and Starting restores the values recorded in Awake.
 */
using UnityEngine;

public class UIPositioning : MonoBehaviour
{
    private Vector3 StartingPosition;
    private Vector3 StartingScale;

    public Vector3 PositionA;
    public Vector3 ScaleA;

    public Vector3 PositionB;
    public Vector3 ScaleB;

    public Vector3 PositionC;
    public Vector3 ScaleC;



    public UIPositionEnum iPhone3GS;
    public UIPositionEnum iPhone4;
    public UIPositionEnum iPad1;
    public UIPositionEnum iPad2;
    public UIPositionEnum iPad3;

    /// <summary>
    /// Awake runs before any ShowPanel call, so Starting always has values to restore.
    /// </summary>
    void Awake()
    {
        StartingPosition = transform.localPosition;
        StartingScale = transform.localScale;
    }
    public void ShowPanel()
    {
        // Does nothing while the object is inactive. A device type not listed leaves the transform
        // unchanged.
        if (active)
            switch (DeviceDetector.instance.deviceType)
            {
                case DeviceType.iPhone3GS:
                    SetTransform(iPhone3GS);
                    break;
                case DeviceType.iPhone4:
                    SetTransform(iPhone4);
                    break;
                case DeviceType.iPad1:
                    SetTransform(iPad1);
                    break;
                case DeviceType.iPad2:
                    SetTransform(iPad2);
                    break;
                case DeviceType.iPad3:
                    SetTransform(iPad3);
                    break;
            }
    }
    /// <summary>
    /// Position and scale are always set together. An enum value other than the four handled does
    /// nothing.
    /// </summary>
    public void SetTransform(UIPositionEnum type)
    {
        switch (type)
        {
            case UIPositionEnum.Starting:
                transform.localPosition = StartingPosition;
                transform.localScale = StartingScale;
                break;
            case UIPositionEnum.A:
                transform.localPosition = PositionA;
                transform.localScale = ScaleA;
                break;
            case UIPositionEnum.B:
                transform.localPosition = PositionB;
                transform.localScale = ScaleB;
                break;
            case UIPositionEnum.C:
                transform.localPosition = PositionC;
                transform.localScale = ScaleC;
                break;
        }
    }
}
