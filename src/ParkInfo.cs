using UnityEngine;
using UnityEngine.UI;
public class ParkInfo : MonoBehaviour {

	public Image bar;
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// t is expected in 0 to 1 as an image fill amount.
	/// </summary>
	public void SetBar(float t){		
		bar.fillAmount=t;
	}
}
