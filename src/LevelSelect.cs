/*
 * Sets up the level-select screen for whichever mode the user data says is active. InitState shows
 * the normal or the hard widget set and gathers the LevelData keys that belong to that mode. It
 * then loads each record, totals their stars and sizes the page selector. It builds the icons once
 * per mode and fills each icon from the record at the same index. In hard mode, the star total
 * also unlocks levels whose threshold it reaches.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using GameDataEditor;

public class LevelSelect : MonoBehaviour {
	#region Normal Mode Fileds
	public LevelListMaker maker;
	public SceneSelect sceneSelecterNormal;
	public SelectType1 pageSelect;
	public Text levelStarsInfo;
	#endregion

	#region Harde Mode Fileds
	public LevelListMaker hardModeMaker;
	public SceneSelect sceneSelecterhard;
	public SelectType1 hardModePageSelectet;
	public GameObject hardLevelStarsInfoRoot;
	public Text hardLevelStarsInfo;
	#endregion

	public SceneSelect sceneSelect;
	public SceneSelect sceneSelect2;
	public bool inHardMode;
	public List<LevelIcon> normalLevelIcons = new List<LevelIcon> ();
	public List<LevelIcon> hardLevelIcons = new List<LevelIcon> ();

	public List<string> alllevelkeys = new List<string> ();
	public List<string> targetLevelKeys = new List<string> ();
	public List<GDELevelDataData> levelDatas = new List<GDELevelDataData> ();
	void Start () {
	}

	[ContextMenu("InitState")]
	public void InitState()
	{
		if (sceneSelect2 != null) {
			sceneSelect2.Init ();
		}
		// The mode is read from user data on every call, so InitState has to run again after the
		// mode changes.
		inHardMode =Main.Sington ().GetUserData().inHardMode;
		maker.gameObject.SetActive (!inHardMode);
		pageSelect.gameObject.SetActive (!inHardMode);
		hardModeMaker.gameObject.SetActive (inHardMode);
		sceneSelecterhard.gameObject.SetActive (inHardMode);
		hardModePageSelectet.gameObject.SetActive (inHardMode);
		hardLevelStarsInfoRoot.SetActive (inHardMode);
		alllevelkeys = Main.Sington().GetKeysBySchema("LevelData");
		targetLevelKeys.Clear ();
		for (int i = 0; i < alllevelkeys.Count; i++) {
			// A key counts as hard if it contains "Hard" anywhere; all other keys go to normal
			// mode.
			bool isHardLevel =alllevelkeys[i].Contains ("Hard");
			if(isHardLevel==inHardMode){
				targetLevelKeys.Add (alllevelkeys[i]);
			}
		}
		levelDatas.Clear ();
		for (int i = 0; i < targetLevelKeys.Count; i++) {
			GDELevelDataData levelData;
			// Records keep the key order, and icons are later matched to them by position.
			targetLevelKeys [i].TryGetCustom (out levelData);
			levelDatas.Add (levelData);
		}

		int totalStarCount = CountStars (levelDatas);
		if (hardLevelStarsInfo != null) {
			hardLevelStarsInfo.text = totalStarCount.ToString ();
		}
		if (this.levelStarsInfo != null) {
		levelStarsInfo.text = totalStarCount.ToString ();
		}
		LevelListMaker   levelListMaker= inHardMode ? hardModeMaker : maker;
		SelectType1  selectType =  inHardMode ? hardModePageSelectet : pageSelect;
		sceneSelect.SetLevelPageSelect (selectType);
		// For example, 25 levels at 12 per page gives CeilToInt(2.083) = 3 pages.
		int pageMax = Mathf.CeilToInt ((float)targetLevelKeys.Count / levelListMaker.GetPageCountPer ());
		selectType.maxPage =pageMax;
		List<LevelIcon> targetIconList = inHardMode ? hardLevelIcons : normalLevelIcons;
		// Icons are made only when the list is empty, so later calls reuse the first set and its
		// size stays fixed.
		if (targetIconList.Count == 0) {
			var newLevelIconItems = levelListMaker.MakeList (targetLevelKeys.Count);
			for (int i = 0; i < newLevelIconItems.Count; i++) {
				LevelIcon levelIconItem = newLevelIconItems [i].GetComponent<LevelIcon> ();
				targetIconList.Add (levelIconItem);
			}
		}
		string levelPrefix = Main.GetLevelKey (inHardMode);
		// The level number is the part of the key after the mode prefix: "Hardlevel12" minus its 9
		// prefix characters gives "12", which parses to 12. Any key not made of that prefix plus
		// digits makes int.Parse throw.
		int removeIndex = levelPrefix.Length;
		for (int i = 0; i < targetIconList.Count; i++) {
			GDELevelDataData levelData = levelDatas [i];
			LevelIcon levelIconItem = targetIconList [i];
			levelIconItem.level = int.Parse (      levelData.Key.Remove (0, removeIndex));
			levelIconItem.starCount = levelData.nowStars;
			levelIconItem.inHardMode = inHardMode;
			levelIconItem._data = levelData;
			// In hard mode the total star count is compared with unlockMoney, so stars serve as
			// the unlock cost: 30 stars against 25 unlocks the level. The flag is set on the
			// record object itself.
			if (inHardMode && !levelData.isunlock && totalStarCount >= levelData.unlockMoney)
			{
				levelData.isunlock = true;
			}
			levelIconItem.SetLevelData (inHardMode, levelData);
		}
	}

	public int CountStars (List<GDELevelDataData> levelDatas)
	{
		// An empty list gives 0.
		int count = 0;
		for (int i = 0; i < levelDatas.Count; i++) {
			count += levelDatas [i].nowStars;
		}
		return count;
	}

	public void Back () {
		Loading.LoadScene ("Garage", "Loading");
	}

	public void ShowNoAd () {
		InfoWindowsCtrl.AddInfoNoAd ();
	}
}
