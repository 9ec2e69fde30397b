/*
 * Acts as one tile of the generated road. In Awake it gathers child renderers and schedules static
 * batching of its hierarchy after 0.1 s. In Start it keeps active only the child among "0" to "3"
 * whose name matches SceneChanger.index. ChooseRotateRandom turns the tile to fit an entry
 * direction and stores the exit direction in outMapVec, which RoadMapCreator reads to place the
 * next tile.
 */
using UnityEngine;
using System;
using ExtensityMethodLibrary;

public class Map : MonoBehaviour
{

	public bool easy;
	public bool medium;
	public bool hard;

	private Renderer[] renderers;

	public MapData[] mapDatas; 
	public bool is90;


	public Vector2 outMapVec;

	public Transform busStop;//目的地标志

	// Use this for initialization
	void Awake()
	{

		renderers = transform.GetComponentsInChildren<Renderer>();

		Invoke("BatchObj",0.1f);
	}

	public void DestoryBusStop()
	{
		if (busStop)
			busStop.gameObject.DestroyObject();
	}

	void Start()
	{


		// Tiles without a child named "0" skip the variant switch entirely.
		if(transform.FindChild("0")==null)
		{
			return;
		}

		if (SceneChanger.index!=0) {
			transform.FindChild("0").gameObject.SetActive(false);
		}
		
		if (SceneChanger.index != 1) {
			transform.FindChild("1").gameObject.SetActive(false);
		}

		if (SceneChanger.index != 2) {
			transform.FindChild("2").gameObject.SetActive(false);
		}

		if (SceneChanger.index != 3) {
			transform.FindChild("3").gameObject.SetActive(false);
		}

	}

	void BatchObj()
	{
		StaticBatchingUtility.Combine(this.gameObject);

	}

	void SetDisVisibal()
	{
		for (int i=0; i<renderers.Length;i++) 
		{
			renderers[i].enabled = false;
		}
	}

	/// <summary>
	/// Finds the first MapData in the 0Road or 90Road resource prefab whose inMap equals mapVec,
	/// then picks a random index k. outRotate[k] and outMap[k] are paired by that index. With no
	/// match, the rotation and outMapVec stay unchanged.
	/// </summary>
	public void ChooseRotateRandom(Vector2 mapVec)
	{
		if (!is90) 
		{
			mapDatas=Resources.Load<GameObject>("RoadMapData/0Road").GetComponent<Map>().mapDatas;
		}
		else
		{
			mapDatas=Resources.Load<GameObject>("RoadMapData/90Road").GetComponent<Map>().mapDatas;
			
		}
		for (int i=0; i<mapDatas.Length; i++) 
		{
			if (mapDatas[i].inMap == mapVec) 
			{
				int k=UnityEngine.Random.Range(0,mapDatas[i].outMap.Length);

				transform.eulerAngles=new Vector3(0,mapDatas[i].outRotate[k],0);
				outMapVec=mapDatas[i].outMap[k];
				return;
			}
		}

	}

	void SetVisibal()
	{
		for (int i=0; i<renderers.Length;i++) 
		{
			renderers[i].enabled=true;
		}
	}

}

[Serializable]
public class MapData
{
	public Vector2 inMap;
	public float[] outRotate;
	public Vector2[] outMap;

}
