/*
 * Holds a static duel flag and a static score-report entry point.
 */
using UnityEngine;

public class PlayerDuelManager : MonoBehaviour {

	public static bool DuelGame = false;
	
	public static void ReportScore(long score, GameMode mode, GameType type){
	}
}
