using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the level icons of the level select under this object: copies of iconPrefab in pages of
/// columns x rows, each page pageWidth further along x (SceneSelect slides between the pages).
/// </summary>
public class LevelListMaker : MonoBehaviour
{
	public GameObject iconPrefab;
	public int columns = 5;
	public int rows = 2;
	public Vector2 spacing = new Vector2 (160, 160);
	public float pageWidth = 1000;

	public int GetPageCountPer () {
		return columns * rows;
	}

	/// <summary>
	/// count icons in level order, row by row within each page, centred on the page.
	/// </summary>
	public List<GameObject> MakeList (int count) {
		List<GameObject> list = new List<GameObject> ();
		int per = GetPageCountPer ();
		for (int i = 0; i < count; i++) {
			int page = i / per, slot = i % per;
			GameObject go = Instantiate (iconPrefab, transform);
			go.name = "Level" + (i + 1);
			go.transform.localPosition = new Vector3 (page * pageWidth + (slot % columns - (columns - 1) * 0.5f) * spacing.x,
				((rows - 1) * 0.5f - slot / columns) * spacing.y, 0);
			go.transform.localScale = Vector3.one;
			go.SetActive (true);
			list.Add (go);
		}
		return list;
	}
}
