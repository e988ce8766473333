/*
 * Drives a set of spot lights over a floor area and switches the scene between baked lightmaps and
 * realtime lights. SetupLightControllers wraps each light in Reflectors in a LightController,
 * which owns two transforms: a center that moves and a target child that the light looks at.
 * Setting lightMode marks lights active or inactive, and each controller fades its light in or out
 * in its own Update. Setting animType places every center on a layout (rectangle, circle or two
 * aim points), and AnimMaster stop events move rotating-rectangle centers on to the next corner.
 */
using System.Collections.Generic;
using UnityEngine;

public class LightmapController : MonoBehaviour
{
    /// <summary>
    /// Set in Start; LightController reads areaRect through it, so controllers only work after this
    /// component has started.
    /// </summary>
    public static LightmapController instance;
    public List<Light> Reflectors;
    public List<LightController> Lights;
    public Transform TargetLight1;
    public Transform TargetLight2;
    /// <summary>
    /// Floor rectangle in the XZ plane: x is X, y is Z. The default spans -30 to 30 on both axes, a
    /// perimeter of 240.
    /// </summary>
    public Rect areaRect = new Rect(-30, -30, 60, 60);

    LightMode lightModeValue;
    LightRendering renderingModeValue;
    LightAnimationType animTypeValue;
    /// <summary>
    /// Lightmap indices saved by DisableLightmap so that DisableRealtimeLights can put them back;
    /// entries are never removed.
    /// </summary>
    Dictionary<Renderer, int> lightmapIndices = new Dictionary<Renderer, int>();

    /// <summary>
    /// lightmapping turns the Reflectors off and restores saved lightmaps; realtime strips
    /// lightmaps and turns the Reflectors on; both changes nothing.
    /// </summary>
    public LightRendering renderingMode
    {
        get { 
            return renderingModeValue; 
        }
        set 
        {
            renderingModeValue = value;
            switch (renderingModeValue)
            {
                case LightRendering.lightmapping:
                    DisableRealtimeLights();
                break;
                
                case LightRendering.realtime:
                    DisableLightmap();
                break;
            }
        }
    }

    /// <summary>
    /// Only the active flag is set here; the fade and the GameObject switching happen later in each
    /// LightController.Update. half keeps even indices, quarter keeps indices 0, 4, 8 and so on,
    /// three keeps 0, 7 and 14, shooting keeps 8 and 17.
    /// </summary>
    public LightMode lightMode
    {
        get
        {
            return lightModeValue;
        }
        set
        {
            lightModeValue = value;
            for (int i = 0; i < Lights.Count; i++)
            {
                switch (lightModeValue)
                {
                    case LightMode.all:
                        Lights[i].active = true;
                    break;

                    case LightMode.half:
                        if (i % 2 == 0)
                            Lights[i].active = true;
                        else
                            Lights[i].active = false;
                    break;

                    case LightMode.quarter:
                        if (i % 4 == 0)
                            Lights[i].active = true;
                        else
                            Lights[i].active = false;
                    break;

                    case LightMode.three:
                        if (i == 0 || i == 7 || i == 14)
                            Lights[i].active = true;
                        else
                            Lights[i].active = false;
                    break;

                    case LightMode.shooting:
                        if (i == 8 || i == 17)
                            Lights[i].active = true;
                        else
                            Lights[i].active = false;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Counts the active flags, so a light still fading out after being switched off is not
    /// counted.
    /// </summary>
    public int activeLightsAmount
    {
        get
        {
            int i = 0;
            foreach (LightController light in Lights)
                if (light.active)
                    i++;

            return i;
        }
    }

    public int lightsAmount
    {
        get
        {
            return Lights.Count;
        }
    }

    /// <summary>
    /// The value is stored before the layout method runs, because each layout method copies
    /// animType into every LightController.
    /// </summary>
    public LightAnimationType animType
    {
        get
        {
            return animTypeValue;
        }
        set
        {
            animTypeValue = value;

            switch (animTypeValue)
            {
                case LightAnimationType.RectStatic:
                    StaticRectAnimation();
                break;
                case LightAnimationType.RectRotating:
                    RotatingRectAnimation();
                break;
                case LightAnimationType.RotateSingleCircle:
                    RotateSingleCircleAnimation();
                break;
                case LightAnimationType.Shooting:
                    TargetAnimation();
                break;
            }
        }
    }

    /// <summary>
    /// Lights is built here, so lightMode or animType must not be set before Start has run.
    /// </summary>
    void Start()
    {
        instance = this;

        SetupLightControllers();

        switch (DeviceDetector.instance.deviceType)
        {
            case DeviceType.iPhone3GS:
            case DeviceType.iPhone4:
            case DeviceType.iPad1:
            case DeviceType.iPad3:
            break;

            case DeviceType.iPad2:                
            break;

        }

    }

    /// <summary>
    /// Leaving the shooting state: all lights on and the rotating rectangle.
    /// </summary>
    public void ShowOffAnimStart()
    {
        ShootingEnd();
    }

    /// <summary>
    /// Enters the shooting state.
    /// </summary>
    public void ShowOffAnimEnd()
    {
        ShootingStart();
    }

    public void ShootingStart()
    {
        lightMode = LightMode.shooting;
        // Lights 8 and 17 stay on; TargetAnimation sends these same two indices to TargetLight1
        // and TargetLight2.
        animType = LightAnimationType.Shooting;
    }

    public void ShootingEnd()
    {
        lightMode = LightMode.all;
        animType = LightAnimationType.RectRotating;
    }
    #region =========== Animations ===============

    /// <summary>
    /// Spreads the centers evenly around the rectangle's perimeter, going down the right edge, left
    /// along the bottom, up the left edge and right along the top, then starts each center toward
    /// the next corner. For example, with the default rect, perimetr = 240, and with 24 lights
    /// light 7 gets kur = 70. That is past the height of 60, so kur becomes 10, the center is put
    /// at (20, 0, -30) and it heads for (-30, 0, -30).
    /// </summary>
    public void RotatingRectAnimation()
    {
        float kur,perimetr = areaRect.width * 2 + areaRect.height * 2;
        Vector3 pos;
        for (int i = 0; i < Lights.Count; i++)
        {
            Lights[i].StopAllAnims();

            // Distance along the perimeter, starting at the top-right corner.
            kur = perimetr / lightsAmount * i;

            if (kur > areaRect.width + areaRect.height * 2)
            {
                kur = kur - areaRect.width - areaRect.height * 2;

                pos = new Vector3(areaRect.xMin + kur, 0, areaRect.yMax);
                // The time factor 6 * kur / perimetr scales AnimDuration. In the example, 6 * 10 /
                // 240 = 0.25, which gives 0.5 seconds.
                Lights[i].AnimateCenterTo(new Vector3(areaRect.xMax, 0, areaRect.yMax), 6 * kur / perimetr);
            }
            else
                if (kur > areaRect.width + areaRect.height)
                {
                    kur = kur - areaRect.width - areaRect.height;

                    pos = new Vector3(areaRect.xMin, 0, areaRect.yMin + kur);
                    Lights[i].AnimateCenterTo(new Vector3(areaRect.xMin, 0, areaRect.yMax), 6 * kur / perimetr);
                }
                else
                    if (kur > areaRect.height)
                    {
                        kur -= areaRect.height;

                        pos = new Vector3(areaRect.xMax - kur, 0, areaRect.yMin);
                        Lights[i].AnimateCenterTo(new Vector3(areaRect.xMin, 0, areaRect.yMin), 6 * kur / perimetr);
                    }
                    else
                    {
                        pos = new Vector3(areaRect.xMax, 0, areaRect.yMax - kur);
                        Lights[i].AnimateCenterTo(new Vector3(areaRect.xMax, 0, areaRect.yMin), 6 * kur / perimetr);
                    }

            // target is a child of center, so moving center drags it along. Restoring its world
            // position and then animating its local position to zero makes each beam slide over to
            // the new spot instead of jumping.
            Vector3 cpos = Lights[i].target.position;
            Lights[i].center.position = pos;
            Lights[i].target.position = cpos;

            // With rotateSpeed 0, Update does not turn the center.
            Lights[i].AnimateLocalTo(Vector3.zero);
            Lights[i].animType = animType;
            Lights[i].rotateSpeed = 0;
        }

    }

    /// <summary>
    /// Puts every center at the origin and fans the targets out 25 units away at equal angles. With
    /// 24 lights, light i sits at 15 * i degrees around the Y axis. rotateSpeed 1 makes Update turn
    /// each center.
    /// </summary>
    public void RotateSingleCircleAnimation()
    {
        Vector3 pos;
        for (int i = 0; i < Lights.Count; i++)
        {
            Lights[i].StopAllAnims();

            Vector3 cpos = Lights[i].target.position;
            Lights[i].center.position = Vector3.zero;
            Lights[i].target.position = cpos;

            pos = Vector3.left * 25;
            Quaternion rot = Quaternion.AngleAxis(360f / lightsAmount * i, Vector3.up);
            pos = rot * pos;
            Lights[i].AnimateLocalTo(pos);
            Lights[i].animType = animType;
            Lights[i].rotateSpeed = 1;
        }
    }

    /// <summary>
    /// Lights 8 and 17 move to TargetLight1 and TargetLight2; every other center goes to the
    /// origin.
    /// </summary>
    public void TargetAnimation()
    {
        Vector3 pos;
        for (int i = 0; i < Lights.Count; i++)
        {
            pos = Vector3.zero;
            Lights[i].StopAllAnims();
            if (i == 8)
            {
                pos = TargetLight1.position;
            }
            if (i == 17)
            {
                pos = TargetLight2.position;
            }
            Vector3 cpos = Lights[i].target.position;
            Lights[i].center.position = pos;
            Lights[i].target.position = cpos;

            Lights[i].AnimateLocalTo(Vector3.zero);
            Lights[i].animType = animType;
            Lights[i].rotateSpeed = 0;
        }

    }

    /// <summary>
    /// Same perimeter layout as RotatingRectAnimation, but the centers are placed with no corner
    /// motion, so they stay where they are put.
    /// </summary>
    public void StaticRectAnimation()
    {
        float kur, perimetr = areaRect.width * 2 + areaRect.height * 2;
        Vector3 pos;
        for (int i = 0; i < Lights.Count; i++)
        {
            Lights[i].StopAllAnims();

            kur = perimetr / lightsAmount * i;

            if (kur > areaRect.width + areaRect.height * 2)
            {
                pos = new Vector3(areaRect.xMin + kur - areaRect.width - areaRect.height * 2, 0, areaRect.yMax);

            }
            else
                if (kur > areaRect.width + areaRect.height)
                {

                    pos = new Vector3(areaRect.xMin, 0, areaRect.yMin + kur - areaRect.width - areaRect.height);

                }
                else if (kur > areaRect.height)
                {

                    pos = new Vector3(areaRect.xMax - kur + areaRect.height, 0, areaRect.yMin);

                }
                else
                {

                    pos = new Vector3(areaRect.xMax, 0, areaRect.yMax - kur);

                }

            Vector3 cpos = Lights[i].target.position;
            Lights[i].center.position = pos;
            Lights[i].target.position = cpos;

            Lights[i].AnimateLocalTo(Vector3.zero);
            Lights[i].animType = animType;
            Lights[i].rotateSpeed = 0;
        }

    }
    #endregion

    /// <summary>
    /// Scans every Renderer that exists at call time. Any index other than 0xFF is saved before
    /// 0xFF is written, so a second call does not overwrite saved values with 0xFF. The Reflectors
    /// are then turned on.
    /// </summary>
    public void DisableLightmap()
    {
        Renderer[] renderers = (Renderer[])FindObjectsOfType(typeof(Renderer));
        foreach(Renderer renderer in renderers)
        {
            if (renderer.lightmapIndex != 0xFF)
                lightmapIndices[renderer] = renderer.lightmapIndex;
            renderer.lightmapIndex = 0xFF;
        }
        foreach(Light light in Reflectors)
        {
            light.enabled = true;
        }
    }

    public void DisableRealtimeLights()
    {
        foreach (Light light in Reflectors)
        {
            light.enabled = false;
        }
        // The null check skips renderers destroyed since they were saved.
        foreach (KeyValuePair<Renderer, int> saved in lightmapIndices)
            if (saved.Key != null)
                saved.Key.lightmapIndex = saved.Value;
    }

    /// <summary>
    /// Replaces Lights, so the order of Lights follows the order of Reflectors, which the
    /// index-based modes rely on. Each light gets a new rotator child of this object as its center.
    /// </summary>
    public void SetupLightControllers()
    {
        Lights = new List<LightController>();
        foreach (Light light in Reflectors)
        {
            GameObject target = new GameObject();
            target.name = "Reflector Target Rotator";
            target.transform.parent = transform;
            Lights.Add(new LightController(light, target.transform));
        }
    }

    void Update()
    {
        foreach (LightController light in Lights)
            light.Update();
    }
}
public enum LightAnimationType
{
    RectStatic,
    RectRotating,
    RotateSingleCircle,
    Shooting,
    NoAnimation
}

public enum LightMode
{
    all,
    half,
    quarter,
    three,
    shooting
}

public enum LightRendering
{
    lightmapping,
    realtime,
    both
}

/// <summary>
/// Wraps one light. center carries its position; target is the child the light aims at each frame.
/// </summary>
public class LightController
{
    public Light light;
    public Transform center;
    public Transform target;  
    public float rotateSpeed;
    public float defaultLightStrength;
    public LensFlare flare;
    public LightAnimationType animType;
    public float AnimDuration = 2.0f;

    /// <summary>
    /// -1 until the first animation starts; used to tell this controller's AnimMaster stop events
    /// from others.
    /// </summary>
    int currentLocalAnimationID = -1;
    int currentCenterAnimationID = -1;
    bool activeValue = true; 

    public LightController(Light light, Transform center)
    {
        // Subscribes to a static event, so every controller ever built keeps receiving stop
        // notifications.
        AnimMaster.stopAnimationEvent += animationStoped;

        this.light = light;
        this.center = center;
        // Saves the starting intensity as the level that the fade-in climbs back to.
        flare = light.GetComponent<LensFlare>();
        defaultLightStrength = light.intensity;
       
        GameObject target = new GameObject();
        target.name = "Reflector Target";
        target.transform.parent = center;

        this.target = target.transform;

    }

    /// <summary>
    /// Setting true shows the GameObject at once. Setting false leaves it visible until Update has
    /// faded the intensity to zero.
    /// </summary>
    public bool active
    {
        get { 
            return activeValue;
        }
        set {
            activeValue = value;
            if (activeValue)
            {
                light.gameObject.active = true;
            }
        }
    }

    /// <summary>
    /// When this controller's center animation ends in RectRotating mode, its corner position picks
    /// the next corner clockwise around the rectangle. The match is exact Vector3 equality against
    /// the corners of LightmapController.instance.areaRect.
    /// </summary>
    void animationStoped(int ID)
    {
        Rect r = LightmapController.instance.areaRect;
        if (ID == currentCenterAnimationID)
        {
            switch (animType)
            {
                case LightAnimationType.RectRotating:
                    if (center.position == new Vector3(r.xMin, 0, r.yMax))
                        AnimateCenterTo(new Vector3(r.xMax, 0, r.yMax));
                    if (center.position == new Vector3(r.xMax, 0, r.yMax))
                        AnimateCenterTo(new Vector3(r.xMax, 0, r.yMin));
                    if (center.position == new Vector3(r.xMax, 0, r.yMin))
                        AnimateCenterTo(new Vector3(r.xMin, 0, r.yMin));
                    if (center.position == new Vector3(r.xMin, 0, r.yMin))
                        AnimateCenterTo(new Vector3(r.xMin, 0, r.yMax));
                break;

                case LightAnimationType.RotateSingleCircle:
                break;

                case LightAnimationType.RectStatic:
                break;
            }
        }
    }

    public void AnimateLocalTo(Vector3 targetPosition)
    {
        AnimMaster.StopCoroutine(currentLocalAnimationID);
        currentLocalAnimationID = AnimMaster.MoveLocalTo(target.gameObject, targetPosition, AnimDuration);
    }

    public void AnimateCenterTo(Vector3 targetPosition)
    {
        AnimMaster.StopCoroutine(currentCenterAnimationID);
        currentCenterAnimationID = AnimMaster.MoveLocalTo(center.gameObject, targetPosition, AnimDuration);
    }

    /// <summary>
    /// time multiplies AnimDuration, so 0.25 with the default of 2 gives 0.5 seconds.
    /// </summary>
    public void AnimateLocalTo(Vector3 targetPosition, float time)
    {
        AnimMaster.StopCoroutine(currentLocalAnimationID);
        currentLocalAnimationID = AnimMaster.MoveLocalTo(target.gameObject, targetPosition, AnimDuration * time);
    }

    public void AnimateCenterTo(Vector3 targetPosition, float time)
    {
        AnimMaster.StopCoroutine(currentCenterAnimationID);
        currentCenterAnimationID = AnimMaster.MoveLocalTo(center.gameObject, targetPosition, AnimDuration * time);
    }

    /// <summary>
    /// Stops both the center motion and the target motion before a new layout places this light.
    /// </summary>
    public void StopAllAnims()
    {
        AnimMaster.StopCoroutine(currentCenterAnimationID);
        AnimMaster.StopCoroutine(currentLocalAnimationID);
    }
    
    public void Update()
    {
        #region Fade lights

        // Fades in at 3 intensity units and 1 flare-brightness unit per second; any overshoot is
        // clamped back to defaultLightStrength and brightness 1.
        if (active)
        {
            if (light.intensity < defaultLightStrength)
            {
                light.intensity += 3 * Time.smoothDeltaTime;
                flare.brightness += 1 * Time.smoothDeltaTime;
            }
            else
                if (light.intensity > defaultLightStrength)
                {
                    light.intensity = defaultLightStrength;
                    flare.brightness = 1;
                }
        }
        else
        {
            // Negative intensity is clamped to 0, and the GameObject is hidden only once it
            // reaches 0. Otherwise it fades out at the same rates as the fade-in.
            if (light.intensity < 0)
            {
                light.intensity = 0;
            }
            if (light.intensity == 0)
            {
                light.gameObject.active = false;
            }
            else
                if (light.intensity > 0)
                {
                    light.intensity -= 3 * Time.smoothDeltaTime;
                    flare.brightness -= 1 * Time.smoothDeltaTime;
                }
        }

        #endregion

        #region Animations

        switch (animType)
        {
            case LightAnimationType.RectRotating:
            break;

            case LightAnimationType.RotateSingleCircle:
                // Turns the center about the world up axis by rotateSpeed scaled by
                // smoothDeltaTime, which sweeps the offset target around.
                center.RotateAround(new Vector3(0, 1, 0), rotateSpeed * Time.smoothDeltaTime);
            break;

            case LightAnimationType.RectStatic:
            break;

        }

        #endregion

        // Runs every frame in all modes, so the beam follows its target as it moves.
        light.transform.LookAt(target);
    }
}
