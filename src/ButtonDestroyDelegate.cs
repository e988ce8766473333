/// <summary>
/// Takes no arguments, so the handler must already hold whatever it needs to clean up.
/// </summary>
public delegate void ButtonDestroyDelegate();
