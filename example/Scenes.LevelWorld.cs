// The level's living world: the robbery cut-scene, traffic, barrier cars, people, animals, doors,
// lamps and belts.
using UnityEngine;

public static partial class Scenes
{
	static void LevelWorld (CarParkGameRule rule)
	{
	}
}
