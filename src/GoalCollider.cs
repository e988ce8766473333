/*
 * Detects the ball entering the goal trigger and reports it once per attempt: a sound plays and
 * KickBall is told, and later entries are ignored until Restart clears the flag.
 */
using UnityEngine;
public class GoalCollider : MonoBehaviour {

    public static GoalCollider instance;
    /// <summary>
    /// Latches after the first goal so repeated trigger entries during one shot do not count twice.
    /// </summary>
    public bool goal = false;
    public void Restart()
    {
        goal = false;
    }
    void OnTriggerEnter(Collider other)
    {
        // Only objects on layer 22 count as the ball here.
        if (!goal && other.gameObject.layer == 22)
        {
            Sounds.instance.PlayGolSound();
            goal = true;
            KickBall.instance.GoalAquired();
        }
    }
    void Awake()
    {
        instance = this;
    }
}
