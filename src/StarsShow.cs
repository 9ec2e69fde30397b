/*
 * Shows the current star count out of 36 once, at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarsShow : MonoBehaviour {
    public Text showStars;
	void Start () {
        showStars.text = ModeInfo.GetSington().NowStarNumber() + "/" + 36;
	}
	
	void Update () {
	}
}
