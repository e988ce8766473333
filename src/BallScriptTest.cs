/*
 * Debug helper for a physics object: on collision enter, stay and exit it draws each contact
 * normal as a white ray at the contact point and logs the other collider's object name. It skips
 * the log for objects named "BottomCollier" or "Cube".
 */
using UnityEngine;

public class BallScriptTest : MonoBehaviour
{
    void Start()
    {
    }
    void OnCollisionEnter(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            Debug.DrawRay(contact.point, contact.normal, Color.white);
        }
        // The names are compared exactly. The two excluded objects still get their rays drawn, but
        // their names are not logged.
        if (collision.collider.gameObject.name != "BottomCollier" && collision.collider.gameObject.name != "Cube")
            Debug.Log("COLLISION ENTER: " + collision.collider.gameObject.name);
    }

    void OnCollisionStay(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            Debug.DrawRay(contact.point, contact.normal, Color.white);
        }
        if (collision.collider.gameObject.name != "BottomCollier" && collision.collider.gameObject.name != "Cube")
            Debug.Log("COLLISION STAY: " + collision.collider.gameObject.name);
    }

    void OnCollisionExit(Collision collision)
    {
        foreach (ContactPoint contact in collision.contacts)
        {
            Debug.DrawRay(contact.point, contact.normal, Color.white);
        }
        if (collision.collider.gameObject.name != "BottomCollier" && collision.collider.gameObject.name != "Cube")
            Debug.Log("COLLISION EXIT: " + collision.collider.gameObject.name);
    }

    void Update ()
    {
    }
}
