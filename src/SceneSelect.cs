using UnityEngine;
using DG.Tweening;

/// <summary>
/// Slides the level pages (content, pageWidth apart as LevelListMaker lays them out) to the page
/// its page selector is on.
/// </summary>
public class SceneSelect : MonoBehaviour
{
	public Transform content;
	public float pageWidth = 1000;
	public float slideTime = 0.3f;
	public SelectType1 pageSelect;
	int shownPage;

	/// <summary>
	/// Back to the first page at once.
	/// </summary>
	public void Init () {
		if (pageSelect != null) {
			pageSelect.nowPage = 0;
		}
		shownPage = 0;
		content.DOKill ();
		content.localPosition = new Vector3 (0, content.localPosition.y, content.localPosition.z);
	}

	public void SetLevelPageSelect (SelectType1 selector) {
		pageSelect = selector;
	}

	void Update () {
		if (pageSelect == null || pageSelect.nowPage == shownPage) {
			return;
		}
		shownPage = pageSelect.nowPage;
		content.DOKill ();
		content.DOLocalMove (new Vector3 (-shownPage * pageWidth, content.localPosition.y, content.localPosition.z), slideTime).SetUpdate (true);
	}
}
