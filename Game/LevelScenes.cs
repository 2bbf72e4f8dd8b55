// The game scenes Level1 … Level31, built in code (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	static void RegisterLevels()
	{
	}
}
