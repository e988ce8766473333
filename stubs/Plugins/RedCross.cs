// Stand-in for the ad banner's close button: shown beside the banner while it is displayed.
using UnityEngine;

public class RedCross : MonoBehaviour
{
    public static RedCross instance;

    public bool ADD_SHOWED = false;
    public bool ShowRedCross = false;
    private float shownX;

    void Awake()
    {
        instance = this;
        shownX = transform.position.x;
    }

    public void AddIsDisplayed()
    {
        ADD_SHOWED = true;
        ShowRedCross = true;
        Vector3 pos = transform.position;
        pos.x = shownX;
        transform.position = pos;
    }
}
