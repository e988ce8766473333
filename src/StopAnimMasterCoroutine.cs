/// <summary>
/// Callback taking an int ID and returning nothing to the caller.
/// </summary>
public delegate void StopAnimMasterCoroutine(int ID);
