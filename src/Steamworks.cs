/*
 * Stands in for the platform's online services: the submit, unlock and save calls do nothing,
 * isConnected reports false, and LoadCloud returns an empty string for any index.
 */
using UnityEngine;

public class Steamworks: MonoBehaviour
{
    public void DM_SubmitScore(int levelNumber, int levelDiff, int score, int scoreTime, int health) {
    }
    public void DM_UnlockAchivements(int levelNumber, int levelDiff) {
    }
	public bool isConnected() { return false; }
	public void SaveCloud(int i, string sData) {
	}
	public string LoadCloud(int i) { return System.String.Empty; }
}
