using UnityEngine;

/// <summary>
/// Page selector of the level select, turned by its next and last buttons; nowPage stays within
/// the maxPage pages (LevelSelect sets maxPage), which PagePoint1's dots show.
/// </summary>
public class SelectType1 : PageSelect2
{
	void Update () {
		TurnPage (0);
	}

	public void NextPage () {
		TurnPage (1);
	}

	public void LastPage () {
		TurnPage (-1);
	}

	void TurnPage (int step) {
		nowPage = Mathf.Clamp (nowPage + step, 0, Mathf.Max (0, maxPage - 1));
	}
}
