// Stand-in for the Prime31 e-mail composer: records and logs the mail it was asked to open.
using UnityEngine;

public static class EtceteraAndroid
{
    public static string lastTo;
    public static string lastSubject;
    public static string lastBody;

    public static void showEmailComposer(string to, string subject, string body, bool isHTML)
    {
        lastTo = to;
        lastSubject = subject;
        lastBody = body;
        Debug.Log("E-mail composer: to " + to + ", subject " + subject);
    }
}
