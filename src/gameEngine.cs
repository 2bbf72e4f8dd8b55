using UnityEngine;

/// <summary>
/// The game scene's engine. It sits on the object tagged Engine, beside LevelData and the levelN
/// script of the map.
/// </summary>
public class gameEngine : MonoBehaviour
{
	// Общие данные игры, найденные по тегу DataManager
	public DataManager dataManager;
}
