using UnityEngine;
using UnityEngine.UI;

public class UnlockAll : MonoBehaviour {
	public int currentBackPressCount;
	public int targetCount = 100;

	// Use this for initialization
	void Start () {
	}

	private static void UNlockAllData(){
		Main.Sington ().GetUserData ().money = 999999999;

		// Up to 40, while the mode has the level: hard mode has fewer.
		for (int level = 1; level <= 40 && !Main.Sington ().GetNowLevelData (level).IsNullOrEmpty (); level++) {
			Main.Sington ().GetNowLevelData (level).isunlock = true;
		}
	}

	void Update () {
		// Counting stops once the target is reached, so the unlock runs on exactly one frame.
		if (currentBackPressCount < targetCount) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				currentBackPressCount++;
			}

			// Each Escape press counts as one back press. By default the unlock fires on the 100th
			// press.
			if (currentBackPressCount >= targetCount) {
				UNlockAllData ();
			}
		}
	}
}
