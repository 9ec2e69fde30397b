/*
 * Draws page-indicator dots for a PageSelect2. Start clears the list and runs Creat 0.1 s later,
 * which reads selector.maxPage at that moment. Creat replaces any old dots with one Image per page
 * and positions them. Each Update highlights selector.nowPage and, if enabled, repositions the
 * dots.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PagePoint1 : MonoBehaviour {
	public List<Image> points=new List<Image>();	
	public Sprite choosePoint;
	public Sprite noChoosePoint;
	public float xDistance=10;
	public float yDistance;
	public Vector2 positionOffset;
	public PageSelect2 selector;
	public bool freashPositionInRuntime;

	void Start () {
		points.Clear ();
		Invoke("Creat",0.1f);
	}

	public void Creat () {
		for (int i = 0; i < points.Count; i++) {
			if(points[i]!=null)
				Destroy (points[i].gameObject);
		}
		points.Clear ();
		for (int i = 0; i < selector.maxPage; i++) {
			GameObject go=new GameObject ();
			// A zero size is overridden later, when FreashPoint calls SetNativeSize with a sprite.
			go.AddComponent<Image> ().rectTransform.sizeDelta=Vector2.zero ;
			go.name="point"+i;
			go.transform.SetParent (transform);
			go.transform.localScale = Vector3.one;
			points.Add (go.GetComponent<Image> ());
		}
		FreashPosition ();
	}

	private void FreashPosition () {
		for (int i = 0; i < points.Count; i++) {
			// For example, with xDistance 10, yDistance 0 and no offset, dot 2 sits at (20, 0).
			points[i].GetComponent<RectTransform> ().anchoredPosition = new Vector2 (i * xDistance,i*yDistance) + positionOffset;
		}
	}

	void FreashPoint () {
		if (points.Count != 0) {
			for (int i = 0; i < points.Count; i++) {
				points [i].sprite = noChoosePoint;
				points [i].SetNativeSize ();
			}
			// nowPage is used as an index, so it has to stay below the number of dots.
			points [selector.nowPage].sprite = choosePoint;
			points [selector.nowPage].SetNativeSize ();
		}
	}
	void Update () {
	if(freashPositionInRuntime)
			FreashPosition ();
		FreashPoint ();
	}
}
