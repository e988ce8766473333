// Stand-in for the studio's billing and ad hooks: every purchase answers unpaid unless a test's own
// call has marked the item bought; the game events are only logged.
using System.Collections.Generic;
using UnityEngine;

public class Dalnorio : MonoBehaviour
{
    public static Dalnorio instance;

    private HashSet<string> bought = new HashSet<string>();

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// For tests only: marks an item ("KidsMode", "FunMode", "BabyMode", "DeluxeMode", "AnyMode") bought.
    /// </summary>
    public void MarkBought(string item)
    {
        bought.Add(item);
    }

    private bool Buy(string item)
    {
        bool paid = bought.Contains(item);
        Debug.Log("Purchase " + item + ": " + (paid ? "bought" : "unpaid"));
        return paid;
    }

    public bool BuyKidsMode() { return Buy("KidsMode"); }
    public bool BuyFunMode() { return Buy("FunMode"); }
    public bool BuyBabyMode() { return Buy("BabyMode"); }
    public bool BuyDeluxeMode() { return Buy("DeluxeMode"); }
    public bool BuyAnyMode() { return Buy("AnyMode"); }

    public void Restore() { Debug.Log("Billing: restore"); }
    public void StartGame() { Debug.Log("Billing: start game"); }
    public void StartTutorial() { Debug.Log("Billing: start tutorial"); }
    public void GamePause() { Debug.Log("Billing: game pause"); }
    public void GameResume() { Debug.Log("Billing: game resume"); }
    public void GameEnd() { Debug.Log("Billing: game end"); }
}
