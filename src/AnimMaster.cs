/*
 * A single component, created on demand, runs timed coroutines that change a target's alpha,
 * orthographic camera size, scale, position, curved position, rotation, or rotation about a point.
 * Each public static method forwards to an instance method, which may first snap the target to a
 * start value, then reserves an ID from generateUniqueID, starts a coroutine and returns that ID
 * to the caller. The two sets usedID and stopID are the shared state. StopCoroutine adds an ID to
 * stopID, and after each frame every coroutine checks whether its target was destroyed or its ID
 * was marked to stop. A coroutine that runs its full time snaps the target to the end value, drops
 * its ID and raises stopAnimationEvent together with the obsolete event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimMaster : MonoBehaviour
{
    /// <summary>
    /// Set only by the Instance getter. Because the null test uses Unity's overloaded equality, a
    /// destroyed component also counts as null and is replaced.
    /// </summary>
    private static AnimMaster instance;
    /// <summary>
    /// Holds the IDs of coroutines that are still running. An ID leaves this set when its coroutine
    /// finishes, is interrupted, or finds its target destroyed.
    /// </summary>
    private HashSet<int> usedID;
    /// <summary>
    /// Holds the live IDs for which a stop was requested. The owning coroutine removes its ID from
    /// here at its next frame check.
    /// </summary>
    private HashSet<int> stopID;
    /// <summary>
    /// Holds the last ID handed out. It starts at 0, so the first ID a component hands out is 1.
    /// </summary>
    private int newIDCounter;
    /// <summary>
    /// OnStopAnim raises this event right after stopAnimationEvent, with the same ID.
    /// </summary>
    [Obsolete("dont use this event, you should use stopAnimationEvent")]
    public static event StopAnimMasterCoroutine stopAnimMasterCoroutine = null;
    public static event StopAnimMasterCoroutine stopAnimationEvent = null;
    /// <summary>
    /// Raised from Interrupt once a coroutine has acted on a stop request.
    /// </summary>
    public static event StopAnimMasterCoroutine interruptAnimationEvent = null;
    /// <summary>
    /// Raised from ObjectIsNull when the animated object or camera has been destroyed.
    /// </summary>
    public static event StopAnimMasterCoroutine animatedObjectIsNullEvent = null;

    /// <summary>
    /// Each raiser checks for null so that raising an event with no subscribers does nothing
    /// instead of throwing.
    /// </summary>
    void OnInterruptAnim(int ID)
    {
        if (interruptAnimationEvent != null)
            interruptAnimationEvent(ID);
    }
    void OnAnimIsNull(int ID)
    {
        if (animatedObjectIsNullEvent != null)
            animatedObjectIsNullEvent(ID);
    }
    /// <summary>
    /// Raised only when a coroutine reaches the end of its time with its ID still in usedID, which
    /// means it was not interrupted and its target was not destroyed.
    /// </summary>
    void OnStopAnim(int ID)
    {
        if (stopAnimationEvent != null)
            stopAnimationEvent(ID);
        if (stopAnimMasterCoroutine != null)
            stopAnimMasterCoroutine(ID);
    }

    /// <summary>
    /// On first use this creates a GameObject named animMaster, adds this component to it and
    /// creates both sets. A replacement component starts with empty sets and a counter of 0, so IDs
    /// from the old component are forgotten.
    /// </summary>
    public static AnimMaster Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject animMasterGameObject = new GameObject();
                instance = animMasterGameObject.AddComponent<AnimMaster>();
                animMasterGameObject.name = "animMaster";
                instance.usedID = new HashSet<int>();
                instance.stopID = new HashSet<int>();
            }
            return instance;
        }
    }

    /// <summary>
    /// Moves the counter forward and skips any value still in usedID. For example, with the counter
    /// at 3 and usedID holding {4, 5}, it tries 4 and 5 and returns 6, adding 6 to usedID.
    /// </summary>
    private int generateUniqueID()
    {
        newIDCounter++;
        while (usedID.Contains(newIDCounter))
        {
            newIDCounter++;
        }
        usedID.Add(newIDCounter);
        return newIDCounter;
    }

    /// <summary>
    /// Records a stop only for an ID that is live, so unknown or finished IDs are ignored. The
    /// coroutine does not stop at once; it stops at its next check after the frame ends.
    /// </summary>
    public static void StopCoroutine(int ID)
    {
        if (AnimMaster.Instance.usedID.Contains(ID))
            AnimMaster.Instance.stopID.Add(ID);
    }

    /// <summary>
    /// Returns false as soon as StopCoroutine marks an ID, even though the coroutine still runs
    /// until its next frame check.
    /// </summary>
    public static bool CoroutineStillAlive(int ID)
    {
        if (AnimMaster.Instance.usedID.Contains(ID) && !AnimMaster.Instance.stopID.Contains(ID))
            return true;
        else
            return false;
    }
    /// <summary>
    /// Acts on a pending stop request by clearing the ID from both sets. Because usedID no longer
    /// holds the ID, the caller's end-value snap after its loop is skipped, so the target stays
    /// where the last frame left it.
    /// </summary>
    bool Interrupt(int ID)
    {
        if (stopID.Contains(ID))
        {
            usedID.Remove(ID);
            stopID.Remove(ID);
            OnInterruptAnim(ID);
            return true;
        }
        return false;
    }
    /// <summary>
    /// Runs before Interrupt, so a destroyed target raises the null event even if a stop was also
    /// requested. Clearing the ID from usedID keeps the post-loop code from writing to the
    /// destroyed object.
    /// </summary>
    bool ObjectIsNull(int ID, UnityEngine.Object go)
    {
        if (go == null)
        {
            if (usedID.Contains(ID))
                usedID.Remove(ID);
            if (stopID.Contains(ID))
                stopID.Remove(ID);
            OnAnimIsNull(ID);
            return true;
        }
        return false;
    }
    public static float coroutineSpeed = 0;


    //------------------------------- STATIC METHODS ----------------------------------
    public static int ChangeAlphaTo(GameObject go, float fromAlpha, float toAlpha, float time)
    {
        return Instance.changeAlphaTo(go, fromAlpha, toAlpha, time);
    }
    public static int ChangeAlphaTo(GameObject go, float toAlpha, float time)
    {
        return Instance.changeAlphaTo(go, toAlpha, time);
    }
    public static int ChangeCameraOrtographicSize(Camera cam, float fromSize, float toSize, float time)
    {
        return Instance.changeCameraOrtographicSize(cam, fromSize, toSize, time);
    }
    public static int ChangeCameraOrtographicSize(Camera cam, float toSize, float time)
    {
        return Instance.changeCameraOrtographicSize(cam, toSize, time);
    }
    public static int ScaleFromTo(GameObject go, Vector3 fromScale, Vector3 toScale, float time)
    {
        return Instance.scaleFromTo(go, fromScale, toScale, time);
    }
    public static int ScaleTo(GameObject go, Vector3 toScale, float time)
    {
        return Instance.scaleTo(go, toScale, time);
    }
    public static int MoveFromTo(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time)
    {
        return Instance.moveFromTo(go, fromPosition, toPosition, time);
    }
    public static int MoveTo(GameObject go, Vector3 toPosition, float time)
    {
        return Instance.moveTo(go, toPosition, time);
    }
    public static int MoveLocalFromTo(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time)
    {
        return Instance.moveLocalFromTo(go, fromPosition, toPosition, time);
    }
    public static int MoveLocalTo(GameObject go, Vector3 toPosition, float time)
    {
        return Instance.moveLocalTo(go, toPosition, time);
    }
    /// <summary>
    /// This overload takes its start from the object's current world position, so the snap in
    /// curveMove leaves the object where it is.
    /// </summary>
    public static int CurveMove(GameObject go, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        return Instance.curveMove(go, go.transform.position, toPosition, time, deviation, direction);
        
    }
    public static int CurveMove(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        return Instance.curveMove(go, fromPosition, toPosition, time, deviation, direction);
    }
    public static int CurveLocalMove(GameObject go, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        return Instance.curveLocalMove(go, go.transform.localPosition, toPosition, time, deviation, direction);
    }
    public static int CurveLocalMove(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        return Instance.curveLocalMove(go, fromPosition, toPosition, time, deviation, direction);
    }
    public static int Rotate(GameObject go, Quaternion fromRotation, Quaternion toRotation, float time)
    {
        return Instance.rotate(go, fromRotation, toRotation, time);
    }
    /// <summary>
    /// This overload reads the current localRotation, matching rotate, which writes localRotation,
    /// so the start snap changes nothing.
    /// </summary>
    public static int Rotate(GameObject go, Quaternion toRotation, float time)
    {
        return Instance.rotate(go, go.transform.localRotation, toRotation, time);
    }
    public static int RotateTowardsToPoint(GameObject go, Vector3 axis, Vector3 relativePoint, float angle, float time)
    {
        return Instance.rotateTowardsToPoint(go, axis, relativePoint, angle, time);
    }

    //------------------------------- COROUTINE METHODS ----------------------------------
    int changeAlphaTo(GameObject go, float fromAlpha, float toAlpha, float time)
    {
        Color color = go.renderer.material.color;
        color.a = fromAlpha;
        go.renderer.material.color = color;
        int newID = generateUniqueID();
        StartCoroutine(animChangeAlphaTo(go, toAlpha, time, newID));
        return newID;
    }
    int changeAlphaTo(GameObject go, float toAlpha, float time)
    {
        int newID = generateUniqueID();
        StartCoroutine(animChangeAlphaTo(go, toAlpha, time, newID));
        return newID;
    }
    /// <summary>
    /// For a perspective camera this returns -1, reserves no ID and starts nothing, so callers must
    /// treat -1 as "no animation".
    /// </summary>
    int changeCameraOrtographicSize(Camera cam, float fromSize, float toSize, float time)
    {
        if (cam.isOrthoGraphic)
        {
            cam.orthographicSize = fromSize;
            int newID = generateUniqueID();
            StartCoroutine(animChangeCameraOrtSize(cam, toSize, time, newID));
            return newID;
        }
        else
            return -1;
    }
    int changeCameraOrtographicSize(Camera cam, float toSize, float time)
    {
        if (cam.isOrthoGraphic)
        {
            int newID = generateUniqueID();
            StartCoroutine(animChangeCameraOrtSize(cam, toSize, time, newID));
            return newID;
        }
        else
            return -1;
    }
    /// <summary>
    /// Each "from" variant writes the start value before StartCoroutine because the coroutine reads
    /// its starting value from the target when it begins.
    /// </summary>
    int scaleFromTo(GameObject go, Vector3 fromScale, Vector3 toScale, float time)
    {
        go.transform.localScale = fromScale;
        int newID = generateUniqueID();
        StartCoroutine(animScaleTo(go, toScale, time, newID));
        return newID;
    }
    int scaleTo(GameObject go, Vector3 toScale, float time)
    {
        int newID = generateUniqueID();
        StartCoroutine(animScaleTo(go, toScale, time, newID));
        return newID;
    }
    int moveFromTo(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time)
    {
        go.transform.position = fromPosition;
        int newID = generateUniqueID();
        StartCoroutine(animMoveTo(go, toPosition, time, newID));
        return newID;
    }
    int moveTo(GameObject go, Vector3 toPosition, float time)
    {
        int newID = generateUniqueID();
        StartCoroutine(animMoveTo(go, toPosition, time, newID));
        return newID;
    }
    int moveLocalFromTo(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time)
    {
        go.transform.localPosition = fromPosition;
        int newID = generateUniqueID();
        StartCoroutine(animMoveLocalTo(go, toPosition, time, newID));
        return newID;
    }
    int moveLocalTo(GameObject go, Vector3 toPosition, float time)
    {
        int newID = generateUniqueID();
        StartCoroutine(animMoveLocalTo(go, toPosition, time, newID));
        return newID;
    }
    /// <summary>
    /// The same coroutine serves both this method and curveLocalMove; its first argument picks
    /// world or local position.
    /// </summary>
    int curveMove(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        go.transform.position = fromPosition;
        int newID = generateUniqueID();
        StartCoroutine(animCurveMove(false, go, toPosition, time, deviation, direction, newID));
        return newID;
    }
    int curveLocalMove(GameObject go, Vector3 fromPosition, Vector3 toPosition, float time, float deviation, Vector3 direction)
    {
        go.transform.localPosition = fromPosition;
        int newID = generateUniqueID();
        StartCoroutine(animCurveMove(true, go, toPosition, time, deviation, direction, newID));
        return newID;
    }
    public int rotate(GameObject go, Quaternion fromQuaternion, Quaternion toQuaternion, float time)
    {
        go.transform.localRotation = fromQuaternion;
        int newID = generateUniqueID();
        StartCoroutine(animRotate(go, toQuaternion, time, newID));
        return newID;
    }

    public int rotateTowardsToPoint(GameObject go, Vector3 axis, Vector3 point, float angle, float time)
    {
        int newID = generateUniqueID();
        StartCoroutine(animRotateTowardPoint(go, axis, point, angle, time, newID));
        return newID;
    }

    /// <summary>
    /// Progress is elapsed time divided by time. With time 2 and 0.5 s elapsed, alpha is 25% of the
    /// way from startAlpha to toAlpha. If time is 0 or less, the loop never runs and the end alpha
    /// is applied at once, so the division is never reached.
    /// </summary>
    IEnumerator animChangeAlphaTo(GameObject go, float toAlpha, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        // The color is copied once here. Any RGB changes made to the material by other code during
        // the fade are overwritten on every frame.
        Color color = go.renderer.material.color;
        float startAlpha = color.a;
        while (Time.time - startCoroutineTime < time)
        {
            // Waiting comes first, so the first change lands after a frame. The destroy and stop
            // checks follow the wait because either can happen during that frame.
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            color.a = Mathf.Lerp(startAlpha, toAlpha, (Time.time - startCoroutineTime) / time);
            go.renderer.material.color = color;
        }
        // usedID still holds the ID only after a natural finish, so the exact end value is applied
        // only in that case. Mathf.Lerp clamps t, so the in-loop values never pass toAlpha.
        if (usedID.Contains(ID))
        {
            color.a = Mathf.Lerp(startAlpha, toAlpha, 1);
            go.renderer.material.color = color;
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    /// <summary>
    /// Works the same way as the alpha coroutine but for orthographicSize. The camera itself is
    /// passed to the destroy check.
    /// </summary>
    IEnumerator animChangeCameraOrtSize(Camera cam, float toSize, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        float startSize = cam.orthographicSize;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, cam)) break;
            if (Interrupt(ID))
                break;
            cam.orthographicSize = Mathf.Lerp(startSize, toSize, (Time.time - startCoroutineTime) / time);
        }
        if (usedID.Contains(ID))
        {
            cam.orthographicSize = Mathf.Lerp(startSize, toSize, 1);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }

    /// <summary>
    /// Vector3.Lerp clamps t to [0, 1], so a late final frame cannot push the scale past toScale.
    /// </summary>
    IEnumerator animScaleTo(GameObject go, Vector3 toScale, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        Vector3 startScale = go.transform.localScale;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            go.transform.localScale = Vector3.Lerp(startScale, toScale, (Time.time - startCoroutineTime) / time);
        }
        if (usedID.Contains(ID))
        {
            go.transform.localScale = Vector3.Lerp(startScale, toScale, 1);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    /// <summary>
    /// Works in world space, so a moving parent does not change the path, unlike animMoveLocalTo.
    /// </summary>
    IEnumerator animMoveTo(GameObject go, Vector3 toPos, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        Vector3 startPos = go.transform.position;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            go.transform.position = Vector3.Lerp(startPos, toPos, (Time.time - startCoroutineTime) / time);
        }
        if (usedID.Contains(ID))
        {
            go.transform.position = Vector3.Lerp(startPos, toPos, 1);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    IEnumerator animMoveLocalTo(GameObject go, Vector3 toPos, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        Vector3 startPos = go.transform.localPosition;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            go.transform.localPosition = Vector3.Lerp(startPos, toPos, (Time.time - startCoroutineTime) / time);
        }
        if (usedID.Contains(ID))
        {
            go.transform.localPosition = Vector3.Lerp(startPos, toPos, 1);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    /// <summary>
    /// The path is a straight lerp plus an offset along direction of deviation times sin(pi times
    /// progress), which is 0 at both ends and largest halfway. With deviation 2, progress 0.5 gives
    /// an offset of 2 units and progress 0.25 gives about 1.41 units.
    /// </summary>
    IEnumerator animCurveMove(bool isLocal, GameObject go, Vector3 toPos, float time, float deviation, Vector3 direction, int ID)
    {
        float startCoroutineTime = Time.time;
        Vector3 startPos = (isLocal) ? go.transform.localPosition : go.transform.position;
        // Normalizing makes deviation a distance independent of the length of direction. A zero
        // vector stays zero and gives a straight line.
        direction = direction.normalized;
        float progress;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            progress = (Time.time - startCoroutineTime) / time;
            if (isLocal)
                go.transform.localPosition = Vector3.Lerp(startPos, toPos, progress) + direction * deviation * Mathf.Sin(Mathf.PI * progress);
            else
                go.transform.position = Vector3.Lerp(startPos, toPos, progress) + direction * deviation * Mathf.Sin(Mathf.PI * progress);
        }
        if (usedID.Contains(ID))
        {
            // With progress at 1, sin(pi) is near zero, so the final position is toPos.
            progress = 1;
            if (isLocal)
                go.transform.localPosition = Vector3.Lerp(startPos, toPos, progress) + direction * deviation * Mathf.Sin(Mathf.PI * progress);
            else
                go.transform.position = Vector3.Lerp(startPos, toPos, progress) + direction * deviation * Mathf.Sin(Mathf.PI * progress);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    /// <summary>
    /// Quaternion.Lerp interpolates between startPos, which is the starting local rotation despite
    /// its name, and toRotation, with t clamped.
    /// </summary>
    IEnumerator animRotate(GameObject go, Quaternion toRotation, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        Quaternion startPos = go.transform.localRotation;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            go.transform.localRotation = Quaternion.Lerp(startPos, toRotation, (Time.time - startCoroutineTime) / time);
        }
        if (usedID.Contains(ID))
        {
            go.transform.localRotation = Quaternion.Lerp(startPos, toRotation, 1);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
    /// <summary>
    /// Rotates by a share of angle each frame instead of setting an absolute value, so rotations
    /// made by other code in the meantime are kept. Transform.RotateAround treats point as a
    /// world-space position.
    /// </summary>
    IEnumerator animRotateTowardPoint(GameObject go, Vector3 axis, Vector3 point, float angle, float time, int ID)
    {
        float startCoroutineTime = Time.time;
        float actualAngle = 0;
        while (Time.time - startCoroutineTime < time)
        {
            yield return new WaitForEndOfFrame();
            if (ObjectIsNull(ID, go)) break;
            if (Interrupt(ID))
                break;
            // The per-frame share is deltaTime divided by time, times angle. With angle 90, time 1
            // and deltaTime 0.02, each frame turns 1.8 degrees.
            float periodAngle = Time.deltaTime / time * angle;
            actualAngle += periodAngle;
            go.transform.RotateAround(point, axis, periodAngle);
        }
        if (usedID.Contains(ID))
        {
            // actualAngle totals the applied steps, so this final turn makes the total equal
            // angle. It is negative if the summed frames overshot. An interrupt skips this step
            // and leaves the rotation partial.
            go.transform.RotateAround(point, axis, angle - actualAngle);
            usedID.Remove(ID);
            OnStopAnim(ID);
        }
    }
}
