// Stand-in for the Prime31 e-mail composer: records and logs the mail it was asked to open. There
// is no mail app here to hand it to, so the composer closes at once and tells its listeners.
using UnityEngine;

public static class EtceteraAndroid
{
    public static event System.Action<string> mailComposerFinishedEvent;

    public static string lastTo;
    public static string lastSubject;
    public static string lastBody;

    public static void showEmailComposer(string to, string subject, string body, bool isHTML)
    {
        lastTo = to;
        lastSubject = subject;
        lastBody = body;
        Debug.Log("E-mail composer: to " + to + ", subject " + subject);
        if (mailComposerFinishedEvent != null)
            mailComposerFinishedEvent("closed");
    }
}
