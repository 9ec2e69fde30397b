// Stand-in for UnityEngine's Random: plain math, as the game's scripts call it.

namespace UnityEngine
{
	// One seedable generator; Host.Reset seeds it with 0 (the tests repeat), and the start seeds it
	// afresh from the clock, as the engine does at each launch.
	public static class Random
	{
		static System.Random generator = new System.Random (0);

		public static void InitState (int seed) { generator = new System.Random (seed); }

		// 0..1, both ends included.
		public static float value { get { return (float)(generator.Next () / (double)(int.MaxValue - 1)); } }

		// min..max, both ends included.
		public static float Range (float min, float max) { return min + (max - min) * value; }

		// min..max-1; min when they are equal; when min > max, max+1..min.
		public static int Range (int min, int max)
		{
			if (min < max)
				return (int)(min + (long)(generator.NextDouble () * ((long)max - min)));
			if (min > max)
				return (int)(min - (long)(generator.NextDouble () * ((long)min - max)));
			return min;
		}
	}
}
