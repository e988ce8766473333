using UnityEngine;


/// <summary>
/// Receives the Camera that registered the press, so one handler can serve buttons seen by several
/// cameras.
/// </summary>
public delegate void ButtonDelegate(Camera PressedCamera);
