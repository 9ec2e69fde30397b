/*
 * Persistent singleton helper. From the context menu, it hides a chosen list of objects until the
 * end of the frame and then restores them. Static helpers build a file name from the scene and the
 * time and remember a folder in PlayerPrefs. Start keeps the first instance across scene loads and
 * destroys duplicates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Screenshot : MonoBehaviour {

    public List<GameObject> disableGameObject = new List<GameObject>();
    /// <summary>
    /// StartGetScreenShot fills this with one entry per disableGameObject slot, so the restore loop
    /// can match entries to objects by index.
    /// </summary>
    public List<bool> disableGameObjectPreState = new List<bool>();
    public static Screenshot instance = null;
    void Reset() {
        Init();
    }

    void  Start() {
	
        Debug.Log(this.gameObject.name + " Start :" + Time.time);
        // A duplicate on another GameObject removes its whole object; a duplicate on the same
        // GameObject removes only this component.
        if (instance != null && instance != this) {
            if (instance.gameObject != this.gameObject) {
                Object.Destroy(this.gameObject);
            }
            if (instance.gameObject == this.gameObject) {
                Object.Destroy(this);		
            }
        } else {
            Init();

            instance = this;

            Object.DontDestroyOnLoad(this.gameObject);
        }
    }

    void Init() {

        string targetInfo = this.gameObject.name + " -> Init :";
        // Renames the object to the type name, so the kept instance is named Screenshot.
        this.gameObject.name = typeof(Screenshot).ToString();

        targetInfo += this.gameObject.name;

        Debug.Log(targetInfo);
       
    }


    [ContextMenu("GetScreenShot")]
    public void GetScreenShot() {
        StartCoroutine(StartGetScreenShot());
    }
    public IEnumerator StartGetScreenShot() {
        disableGameObjectPreState.Clear();

        for (int i = 0; i < disableGameObject.Count; i++) {
            if (disableGameObject[i] != null) {

                disableGameObjectPreState.Add(disableGameObject[i].activeSelf);

                if (disableGameObject[i].activeSelf)
                    disableGameObject[i].SetActive(false);
            } else {
                // Null slots still get an entry so that later indices stay aligned; the restore
                // loop skips them.
                disableGameObjectPreState.Add(false);
            }
        }

        // The objects stay hidden until the frame has finished rendering.
        yield return new WaitForEndOfFrame();

        for (int i = 0; i < disableGameObject.Count; i++) {
            if (disableGameObject[i] != null && disableGameObject[i].activeSelf != disableGameObjectPreState[i]) {
                disableGameObject[i].SetActive(disableGameObjectPreState[i]);
            }
        }

    }


    public static string FolderSeparatedStr() {

        if (Application.dataPath.Contains("/")) {
            return "/";
        } else {
            return @"\";
        }
    }

    public static string GetFileName() {
        System.DateTime now = System.DateTime.Now;
        string targetFileName = string.Empty;

        targetFileName += GetSceneName();

        // The fields are not zero-padded, so 9:05:07 adds 9-5-7.
        targetFileName = targetFileName + now.Year + "-" + now.Month + "-" + now.Day + "-" + now.Hour + "-" + now.Minute + "-" + now.Second;
        return targetFileName;
    }

    public static string GetPreFileLocation() {
        // Returns the last location saved by SaveFileLocationHistroy, or the project data path if
        // none was saved.
        return PlayerPrefs.GetString("Location", Application.dataPath);
    }

    public static void SaveFileLocationHistroy(string targetLocation) {
        PlayerPrefs.SetString("Location", targetLocation);
    }
  


    public static string GetSceneName() {

        string prefix = string.Empty;

        prefix += Application.loadedLevelName;

        return prefix;
    }
}
