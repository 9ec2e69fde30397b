/*
 * Drives a light toggle. Init takes the light effect objects and reads the saved "OpenLight"
 * preference, where 0 or a missing key means off. FreshState then shows or hides the effects,
 * collapses or restores the width of freash, and starts or stops the named sound through
 * MasterAudio. Click flips isOpen, saves it to the preference and applies it. OnDestroy switches
 * everything off without touching the saved value.
 */
using UnityEngine;
using System.Collections.Generic;

public class LightButton : MonoBehaviour {
    public Transform freash;
    public string soundEffect;
    public bool isOpen = true;
    private List<GameObject> lightEffects = new List<GameObject>();

	void Start () {
	}

    public void Init(List<GameObject> effects)
    {
        // Clearing first makes a repeated Init replace the effect list rather than append to it.
        lightEffects.Clear();
        lightEffects.AddRange(effects);
       
        if (PlayerPrefs.GetInt("OpenLight", 0) == 0)
        {
            isOpen = false;
        }
        else
        {
            isOpen = true;
        }
        if(lightEffects.Count == 0)
        {
            Debug.LogError("Light Effect List, " + Time.time, gameObject);
        }

        FreshState(isOpen);
    }

    public void FreshState(bool open)
    {
        if (open)
        {
            Open();
        }
        else
        {
            Close();
        }

        if(!string.IsNullOrEmpty(soundEffect))
        {
            if(open)
            {
                MasterAudio.PlaySound(soundEffect);
            }
            else
            {
                MasterAudio.StopAllOfSound(soundEffect);
            }
        }
    }

    public void Click()
    {

        if (isOpen)
        {
            isOpen = false;
            PlayerPrefs.SetInt("OpenLight", 0);
        }
        else
        {
            isOpen = true;
            PlayerPrefs.SetInt("OpenLight", 1);
            
        }
        FreshState(isOpen);
       
      
    }

    void Open()
    {
        freash.transform.localScale = new Vector3(1, 1, 1);
        ToggleOjectActive(lightEffects, true);
    }
    void FreashImage()
    {
    }

    public void Close()
    {
        // An x scale of 0 hides freash visually while its GameObject stays active; Open restores a
        // scale of 1.
        freash.transform.localScale = new Vector3(0, 1, 1);
        ToggleOjectActive(lightEffects, false);
        
    }

    void OnDestroy()
    {
        FreshState(false);
    }

    public static void ToggleOjectActive<T>(List<T> list, bool flag) where T : Component
    {
        if(list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ToggleOjectActive<T>(list[i], flag);
        }
    }

    /// <summary>
    /// Calls SetActive only when activeSelf differs from flag, and skips null objects; the list
    /// overloads apply this to each element and ignore a null list.
    /// </summary>
    public static void ToggleOjectActive<T>(T obj, bool flag) where T : Component
    {
        if(obj != null && obj.gameObject.activeSelf != flag)
        {
            obj.gameObject.SetActive(flag);
        }
    }

    public static void ToggleOjectActive(List<GameObject> list, bool flag)
    {
        if(list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            ToggleOjectActive(list[i], flag);
        }
    }

    public static void ToggleOjectActive(GameObject obj, bool flag)
    {
        if(obj != null && obj.activeSelf != flag)
        {
            obj.SetActive(flag);
        }
    }
}
