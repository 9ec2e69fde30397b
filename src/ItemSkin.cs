/*
 * ChangeSkin loads the skin list from the "Skin/"+type prefab and takes the entry at index. Unless
 * the density roll fails, it spawns one of that entry's objects with this placeholder's position,
 * rotation, parent and scale; the placeholder is destroyed either way. In the Garage scene this
 * runs at Start with SceneChanger.index.
 */
using UnityEngine;
using System;
public class ItemSkin : MonoBehaviour {
    public static ItemSkin loadSkinItem;
    public ItemSkinMember[] skinList;
    public string type = "Tree";
    void Start()
    {
        if (Application.loadedLevelName=="Garage")
        {
            ChangeSkin(SceneChanger.index);
        }
    }
    public void ChangeSkin(int index)
    {
        loadSkinItem = Resources.Load<GameObject>("Skin/"+type).GetComponent<ItemSkin>();
        // A float Random.Range can return 1 but never more, so density 1 always spawns, while 0.3
        // spawns about 30% of the time.
        if(UnityEngine.Random.Range(0, 1f)> loadSkinItem.skinList[index].density)
        {
            Destroy(this.gameObject);
            return;
        }
        GameObject newItem = Instantiate(loadSkinItem.skinList[index].GetNewItem(), transform.position,transform.rotation);
        newItem.transform.parent = transform.parent;
        newItem.transform.localScale = transform.localScale;
        Destroy(this.gameObject);
    }
}

[System.Serializable]
public class ItemSkinMember
{
    public string skinName;
    public GameObject[] skinList;
    public float density=1;
    public GameObject GetNewItem()
    {
        return skinList[UnityEngine.Random.Range(0,skinList.Length)];
    }
}
