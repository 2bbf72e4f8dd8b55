// The level map, survival and upgrade screens, built in code (see Scenes.cs).
using UnityEngine;

public static partial class Scenes
{
	static void RegisterMaps()
	{
	}
}
