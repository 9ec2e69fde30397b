// Stand-in for the WelbeVel cross-promotion SDK: "more games" is logged and does nothing else.
using UnityEngine;

namespace WelbeVel.Common
{
	public class Singleton<T> where T : class, new()
	{
		static T instance;

		public static T GetInstance ()
		{
			if (instance == null)
				instance = new T ();
			return instance;
		}
	}
}

namespace WelbeVel.MoreGames
{
	public class MoreGamesManager
	{
		public void Show () { Debug.Log ("WelbeVel: more games"); }
	}
}
