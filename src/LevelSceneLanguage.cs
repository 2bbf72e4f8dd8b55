using UnityEngine;

/// <summary>
/// Holds one language's level map and survival strings on a language prefab. LevelScene and
/// SurvivalScene copy each field by name in their initLanguage.
/// </summary>
public class LevelSceneLanguage : MonoBehaviour {

	public string csLABEL_EASY;
	public string csLABEL_MEDIUM;
	public string csLABEL_HARD;
	public string csLABEL_SURVIVAL;
	public string csLABEL_Day;
	public string csLABEL_PLAY;
	public string csLABEL_CONTINUE;
	public string csLABEL_BACK;
	public string csLABEL_LEVEL;
	public string csLABEL_SCORE;
	public string csLABEL_HEALTH_SCORE;
	public string csLABEL_POINTS_SCORE;
	public string csLABEL_Leaderboards;
	public string csLABEL_Achievements;
}
