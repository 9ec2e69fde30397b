// The level's goals: parking, the result's stars, the bus mission, free-ride checkpoints and the
// flying gift.
using UnityEngine;

public static partial class Scenes
{
	static void LevelGoals (CarParkGameRule rule)
	{
	}
}
