/*
 * Builds a list of buy buttons from item data by cloning a hidden template under a parent panel.
 * Each call destroys the buttons from the previous call first.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class ItemListCtrl :  MonoBehaviour {
	public RectTransform plane;
	public GameObject copyobj;
	public List<GameObject> list = new List<GameObject>();

	void Start(){
		copyobj.SetActive(false);
	}
	public void CreatList(List<GDEItemData> datas){
		for(int i=0;i<list.Count;i++){
			Destroy(list[i]);
		}
		list=new List<GameObject>();
		for(int i=0;i<datas.Count;i++){
			// Clones start inactive like the template, hence the explicit SetActive.
			GameObject go = Instantiate<GameObject>(copyobj);
			go.transform.SetParent(plane);
			// SetParent keeps world transforms by default, so the scale is reset to one under the
			// panel.
			go.transform.localScale = Vector3.one;
			go.SetActive(true);

			go.GetComponent<ItemBuyButton>().LoadData(datas[i]);

			list.Add(go);
		}
	}
}
