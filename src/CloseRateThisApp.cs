/// <summary>
/// Callback taking one flag, restoreAdd, and returning nothing to the caller.
/// </summary>
public delegate void CloseRateThisApp(bool restoreAdd);
