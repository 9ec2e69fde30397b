/*
 * Drives one level button on the level-select screen, showing the level's lock state, number and
 * stars and, in hard mode, a difficulty badge and coloured criminal counts. SetLevelData stores
 * the mode and the level record, then FreshInfo redraws the icon. FreshInfo fills the hard-mode
 * widgets first and then takes either the lock branch or the unlock branch. The lock branch hides
 * the stars and shows the unlock price panel; the unlock branch shows the earned stars and may
 * highlight the current level. OnClick starts the level only when the record is unlocked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using ExtensityMethodLibrary;
public class LevelIcon : MonoBehaviour {

	/// <summary>
	/// Read live from _data, so it follows UnlockSuccess and any change made to the same record by
	/// its caller.
	/// </summary>
	public bool islock { get { return !_data.isunlock; } }
	public Sprite currentBg;
	public Text levelText;
	public Text levelText2;
	public GameObject lockimage;
	/// <summary>
	/// Replaced by SetLevelData; LevelSelect passes the record it also keeps in its own list, so
	/// both see the same isunlock flag.
	/// </summary>
	public GDELevelDataData _data = new GDELevelDataData ();
	public bool hideLevelTextInLockState = true;
	public Image starsRoot;
	public Sprite lightStarSprite;
	public Sprite darkStarSprite;
	public bool hideDarkStar;
	public Image[] stars;
	public Text textDegreeInfo;
	/// <summary>
	/// level and starCount are what gets displayed, and SetLevelData does not fill them from _data;
	/// the caller has to set them first, as LevelSelect does.
	/// </summary>
	public int  level;
	public int  starCount;
	public bool inHardMode;
	// Use this for initialization
	void Start () {

	}
	public GameObject  unlockPanelRoot;
	public Text unlockPriceText ;

	public Image DifficultDegreeImage;
	public Sprite[] difficultDegreeSprites;
	public string[] strDegree;
	public Image criminalTypeBg;
	public Color lockLevelCriminalTypeColor;
	public Color unlockLevelCriminalTypeColor;

	public GameObject escapedInfoRoot;
	public Image escapedImage;
	public Text escapedText;
	public GameObject thiefInfoRoot;
	public Image thiefImage;
	public Text thiefText;
	public GameObject bomberInfoRoot;
	public Image bomberImage;
	public Text bomberText;
	public List<Image> criminalStateImageList = new List<Image> ();
	public List<Text> criminalStateTextList  = new List<Text> ();
	public bool hideCriminalInfoInZeroCount = true;

	public void  SetLevelData (bool hardMode,GDELevelDataData levelData) 
	{
		inHardMode = hardMode;
		_data = levelData;
		FreshInfo ();
	}

	[ContextMenu("FreshInfo")]
	void FreshInfo()
	{
		// Outside hard mode the difficulty and criminal widgets are not touched and keep their
		// previous state.
		if (inHardMode)
		{
			SetDifficultDegree (_data.difficultDegree);
			SetCriminalInfo (!_data.isunlock, _data.escaped, _data.thief, _data.bomber);
		}
		if (!_data.isunlock) {
			SetLock ();
		} else {
			SetUnLock ();
		}
	}

	public void SetLock () {
		lockimage.ToggleOjectActive (true);
		if(starsRoot!=null){
			// Scaling to zero hides the star row without deactivating its objects; SetUnLock
			// scales it back to one.
			starsRoot.transform.localScale=Vector3.zero;
		}
		// The number is written even when it is about to be hidden, so it is already correct when
		// SetUnLock enables it.
		levelText.text=string.Empty+level;
		if (levelText2 != null) {
			levelText2.text=string.Empty+level;
		}
		if (hideLevelTextInLockState) {
			levelText.enabled = false;
			if (levelText2 != null) {
				levelText2.enabled = false;
			}
		}
		// With zero stars every star gets the dark sprite, or is disabled when hideDarkStar is
		// set.
		SetStarInfo (0);
		if (unlockPriceText != null) {
			unlockPriceText.text = _data.unlockMoney.ToString ();
		}
		unlockPanelRoot.ToggleOjectActive (true);
	}

	public void SetUnLock () {
		lockimage.ToggleOjectActive (false);
		if (starsRoot != null) {
			starsRoot.transform.localScale=Vector3.one;
		}
		levelText.enabled = true;
		levelText.text=string.Empty+level;
		if (levelText2 != null) {
			levelText2.enabled = true;
			levelText2.text=string.Empty+level;
		}
		SetStarInfo (starCount);
		unlockPanelRoot.ToggleOjectActive (false);
		// Only the current level of the mode (nowModeLevel) gets the highlight background; the
		// sprite is not reset for other levels here.
		if(currentBg!=null&&level==Main.Sington().nowModeLevel){
			GetComponent<Image> ().sprite = currentBg;
		}
	}

	public void  OnClick () {
		// The click sound plays for locked icons too; only the scene load is skipped.
		MasterAudio.PlaySound("Menu_Click01");
		if(!islock){
			// The nowModeLevel setter writes to the hard-mode or the normal level field, depending
			// on the user data's current mode.
			Main.Sington().nowModeLevel=level;
			Loading.LoadScene("ingameDay","Loading");	
		}
	}

	public void SetStarInfo(int starCount)
	{
		// Each star is re-enabled first, so a star hidden by an earlier call can come back. For
		// example, with 3 stars and starCount 2, stars 0 and 1 get the light sprite and star 2
		// gets the dark one, or is disabled when hideDarkStar is set.
		for (int i = 0; i < stars.Length; i++) {
			stars[i].enabled = true;
			if (i < starCount) {
				stars[i].sprite = lightStarSprite;
			} else {
				if (hideDarkStar) {
					stars[i].enabled = false;
				}
				stars[i].sprite = darkStarSprite;
			}
			stars[i].SetNativeSize();
		}
	}

	/// <summary>
	/// Marks the record unlocked and redraws the icon; no money is taken here.
	/// </summary>
	public void UnlockSuccess()
	{
		_data.isunlock = true;
		FreshInfo ();
	}

	public void SetDifficultDegree(int degreeIndex)
	{
		if(DifficultDegreeImage!=null)
		{
			// Keeps the index inside the sprite array: with 3 sprites, 5 becomes 2 and -1 becomes
			// 0. strDegree is read with the same index, so it needs at least as many entries as
			// there are sprites.
			degreeIndex = Mathf.Clamp (degreeIndex, 0, difficultDegreeSprites.Length - 1);
			DifficultDegreeImage.sprite = difficultDegreeSprites [degreeIndex];
			textDegreeInfo.text = strDegree[degreeIndex];
			DifficultDegreeImage.SetNativeSize ();
		}
	}

	public void SetCriminalInfo(bool lockFlag,int escapedCount,int thiefCount ,int bomberCount )
	{
		// Locked levels tint every criminal widget with one colour and unlocked levels with the
		// other, so lock state reads the same across all of them.
		var targrtColor = lockFlag ? lockLevelCriminalTypeColor : unlockLevelCriminalTypeColor;
		SetCriminalColor (criminalTypeBg, targrtColor);
		for (int i = 0; i < criminalStateImageList.Count; i++) {
					SetCriminalColor (criminalStateImageList [i], targrtColor);
		}
		for (int i = 0; i < criminalStateTextList.Count; i++) {
			SetCriminalColor (criminalStateTextList [i], targrtColor);
		}
		SetCriminalColor (escapedImage, targrtColor);
		SetCriminalColor (thiefImage, targrtColor);
		SetCriminalColor (bomberImage, targrtColor);
		SetCriminalCount (escapedText,  escapedCount);
		SetCriminalCount (thiefText,  thiefCount);
		SetCriminalCount (bomberText, bomberCount);
		// With hideCriminalInfoInZeroCount set, a count of 0 hides that row; for example, thief 0
		// hides the thief row while escaped 2 keeps its row. With the flag cleared, all three rows
		// show.
		ToggleGameObject (escapedInfoRoot, (!hideCriminalInfoInZeroCount || escapedCount>0));
		ToggleGameObject (thiefInfoRoot, (!hideCriminalInfoInZeroCount || thiefCount>0));
		ToggleGameObject (bomberInfoRoot,( !hideCriminalInfoInZeroCount ||  bomberCount>0));
	}

	public void SetCriminalCount(Text infoText, int count)
	{
		if (infoText != null) {
			infoText.text = count.ToString ();
		}
	}

	public  void SetCriminalColor	(Image targetImage,Color targetColor)
	{
		if(targetImage!=null)
		{
			targetImage.color = targetColor;
		}
	}
	public  void SetCriminalColor	(Text  targetText, Color targetColor)
	{
		if(targetText!=null)
		{
			targetText.color = targetColor;
		}
	}


	/// <summary>
	/// Null-checked wrapper that toggles a component's GameObject; GameObject arguments, as in
	/// SetCriminalInfo, go to the non-generic overload.
	/// </summary>
	public void ToggleGameObject<T>(T item,  bool flag) where T :Component
	{
		if(item!=null)
		{
			ToggleGameObject (item.gameObject,flag);	
		}
	}
	public void ToggleGameObject(GameObject item,  bool flag)
	{
		if(item!=null)
		{
			// SetActive is called only when the state actually changes.
			if (item.activeSelf != flag) {
				item.SetActive (flag);	
			}
		}
	}
}
