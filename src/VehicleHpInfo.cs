/*
 * Shows vehicle HP as text, a fill bar and a row of life icons cloned from a template. InitFullHp
 * sizes the icon row and then displays full HP.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class VehicleHpInfo : MonoBehaviour {
	public bool showFullHpValue;
	public Text hpValue;
	public Image hpFill;

	public GameObject hpOneLifeItemPrefab;
	public List<GameObject> lifes = new List<GameObject> ();

	public int current;
	public int targetCount = 5;

	public void InitFullHp(int fullHpValue){
		targetCount = fullHpValue;

		// The template is active during cloning so clones start active, and it is hidden again at
		// the end.
		hpOneLifeItemPrefab.SetActive (true);
		for (int i = 0; i < fullHpValue; i++) {
			// Existing icons are reused and only missing ones are cloned. Extra icons are hidden,
			// not destroyed: 5 existing icons with fullHpValue 3 leave 3 shown and 2 hidden.
			if (lifes.Count <= i) {
				GameObject addtion = Instantiate (hpOneLifeItemPrefab);
				addtion.transform.SetParent (hpOneLifeItemPrefab.transform.parent);
				addtion.transform.localScale = hpOneLifeItemPrefab.transform.localScale;
				lifes.Add (addtion);
			} else {
				if (!lifes [i].activeSelf) {
					lifes [i].SetActive (true);
				}
			}
		}

		for (int i = fullHpValue; i < lifes.Count; i++) {
			if (lifes [i].activeSelf) {
				lifes [i].SetActive (false);
			}
		}

		FreshHp (fullHpValue, fullHpValue);
		hpOneLifeItemPrefab.SetActive (false);
	}

	public void FreshHp(float hp,float fullHp){
		if (hpValue != null) {
			hpValue.text = hp.ToString ();
			if (this.showFullHpValue) {
				hpValue.text += "/" + fullHp.ToString ();
			}
		}

		if (hpFill != null) {
			// For example, hp 3 of 5 fills 0.6 of the bar.
			hpFill.fillAmount = hp / fullHp;
		}
	}

	void Start () {
	}

	void Update () {
		
	}
}
