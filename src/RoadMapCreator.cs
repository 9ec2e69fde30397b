/*
 * Builds the driving level from road tiles in two stages. In the editor, the CreatMap menu runs
 * CrearWorld, which chains random tiles from mapLoader on a 130-unit grid, each turned to continue
 * from the previous tile's exit. It records their names, positions and angles, plus the start and
 * end transforms. At runtime CreatLevel, called from Awake when autoCreat is set, instantiates the
 * recorded tiles by prefab name, handles their bus stops, and adds the start and end tiles. It
 * then spawns the thief road and registers its robbers according to mode.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ExtensityMethodLibrary;
using DG.Tweening;

public class RoadMapCreator : MonoBehaviour {


	public RoadMapLoader mapLoader;

	public List<Vector2> mapIndex = new List<Vector2>();

	public List<Map> loadmap = new List<Map>();


	/// <summary>
	/// Tile budgets per difficulty for CrearWorld; CreatOne consumes the Save copies.
	/// </summary>
	public int easyCount;
	public int mediumCount;
	public int hardCount;

	int easyCountSave;
	int mediumCountSave;
	int hardCountSave;
	

	public int nowIndex;

	/// <summary>
	/// Current grid cell; world position is this times 130, so (1,2) gives (130,0,260).
	/// </summary>
	public Vector2 nowVec = Vector2.zero;




	public int roadNumber = 10;

	/// <summary>
	/// Parallel lists indexed together with stopsActive: CrearWorld adds one entry per road tile,
	/// and CreatLevel reads them back.
	/// </summary>
	public List<string> mapsName = new List<string>();
	public List<Vector3> mapsPosition;
	public List<Vector3> mapsAnlge;

	/// <summary>
	/// Per tile, true keeps the bus stop and registers its ParkArea; CrearWorld always records
	/// false.
	/// </summary>
	public List<bool> stopsActive = new List<bool>();

	public Vector3 startMapPosition;
	public Vector3 endMapPosition;

	public Vector3 startMapAngle;
	public Vector3 endMapAngle;

	public float BestTime;

	public Vector3 endPosition;
	public Vector3 endRotation;


	public GameObject finalPark;

    public ParkingLotControl startParkingLot;//出发点
    public ParkingLotControl finalParkingLot;//最终点

    public GameObject roadWall;

	public GameObject ThiefRoad;


    [Header("押小偷开场动画")]
    public bool PoliceSaterAnim = false;//押小偷开场动画


    public bool hasCreatLevel=true;

	public bool autoCreat=true;
    public bool needLoadRoads = true;

    public List<ParkArea> parkMissionList = new List<ParkArea>();

    public bool showThiefOneByOne = true;


	void Awake()
	{
		hasCreatLevel=false;
		
		if(autoCreat)
		{
			CreatLevel();
		}
	}

	void Start()
	{

	}

	[ContextMenu("保存停车点位置")]
	public void SaveEndPosition()
	{


		endPosition = GameObject.Find ("FinalPointLoad").transform.position;
		endRotation = GameObject.Find ("FinalPointLoad").transform.eulerAngles;


	}

	
	[ContextMenu("InstantiateLevel")]
	public void CreatLevel()
	{
		if(Application.isPlaying)
		{
			if(hasCreatLevel)
			{
				return;
			}

			hasCreatLevel = true;
		}

		Debug.Log("Create Level "+Time.time);
		ClearInstantiateLevel();

        if (needLoadRoads)
        {
            for (int i = 0; i < mapsName.Count; i++)
            {
                // Every prefab whose name matches is instantiated, so a name shared by two prefabs
                // yields two tiles.
                for (int j = 0; j < mapLoader.maps.Length; j++)
                {
                    if (mapsName[i] == mapLoader.maps[j].name)
                    {
                        // mapsPosition, mapsAnlge and stopsActive must hold at least as many
                        // entries as mapsName.
                        GameObject tile = Instantiate(mapLoader.maps[j], mapsPosition[i], Quaternion.Euler(mapsAnlge[i]));
                        loadmap.Add(tile.GetComponent<Map>());
                        tile.transform.parent = this.transform;

                        if (!stopsActive[i])
                        {
                            tile.GetComponent<Map>().DestoryBusStop();
                        }
                        else
                        {
                            parkMissionList.Add(tile.GetComponentInChildren<ParkArea>());
                        }

                    }
                }


            }


            GameObject startTile = Instantiate(mapLoader.startMap, startMapPosition, Quaternion.Euler(startMapAngle));
            startTile.transform.parent = this.transform;
            loadmap.Insert(0, startTile.GetComponent<Map>());
            startParkingLot = startTile.GetComponentInChildren<ParkingLotControl>();

            GameObject endTile = Instantiate(mapLoader.endMap, endMapPosition, Quaternion.Euler(endMapAngle));
            endTile.transform.parent = this.transform;
            loadmap.Add(endTile.GetComponent<Map>());
            finalParkingLot = endTile.GetComponentInChildren<ParkingLotControl>();
        }

		// The thief road is spawned at the prefab's own position even when no roads were loaded,
		// and also outside play mode.
		ThiefRoadContorller t_road = Instantiate(ThiefRoad, ThiefRoad.transform.position, Quaternion.identity).GetComponent<ThiefRoadContorller>();
        if (Application.isPlaying)
        {
            if (!ModeInfo.GetSington().IsInFreeMode && !ModeInfo.GetSington().IsInMissionMode)
            {
                for (int i = 0; i < t_road.Robbers.Count; i++)
                {
                    // Registers the robber's grandparent transform, which is the object hidden and
                    // shown below.
                    CarParkGameRule.instanse.motos.Add(t_road.Robbers[i].transform.parent.parent);
                    if (!showThiefOneByOne)
                    {
                        t_road.Robbers[i].FreshNpcState();
                    }
                }
                // With PoliceSaterAnim set and showThiefOneByOne clear, the robbers stay visible
                // and no delayed reveal is scheduled here.
                if (showThiefOneByOne || !PoliceSaterAnim)
                {
                    for (int i = 0; i < CarParkGameRule.instanse.motos.Count; i++)
                    {
                        CarParkGameRule.instanse.motos[i].gameObject.SetActive(false);
                    }
                }
                if (showThiefOneByOne || !PoliceSaterAnim)
                {
                    if (showThiefOneByOne)
                    {
                        // Passing false makes the 4 second delay use scaled time, so it follows
                        // Time.timeScale; only the robber at startnum is revealed.
                        DOVirtual.DelayedCall(4, () => {
                            CarParkGameRule.instanse.motos[CarParkGameRule.instanse.startnum].gameObject.SetActive(true);
                            CarParkGameRule.single.CanArrow = true;

                        }, false);
                    }
                    else
                    {
                        DOVirtual.DelayedCall(4, () => {
                            CarParkGameRule.single.CanArrow = true;
                            for (int i = 0; i < CarParkGameRule.instanse.motos.Count; i++)
                            {
                                CarParkGameRule.instanse.motos[i].gameObject.SetActive(true);
                            }
                        }, false);
                    }

                }
            }
            else if (ModeInfo.GetSington().IsInMissionMode)
            {
                // Mission mode registers robbers in Mission_motos and only hides them, with no
                // reveal scheduled here; free mode registers none.
                for (int i = 0; i < t_road.Robbers.Count; i++)
                {
                    CarParkGameRule.instanse.Mission_motos.Add(t_road.Robbers[i].transform.parent.parent);
                    if (!showThiefOneByOne)
                    {
                        t_road.Robbers[i].FreshNpcState();
                    }
                }

                if (showThiefOneByOne)
                {
                    for (int i = 0; i < CarParkGameRule.instanse.Mission_motos.Count; i++)
                    {
                        CarParkGameRule.instanse.Mission_motos[i].gameObject.SetActive(false);
                    }
                }

            }
		}



	}
	
	[ContextMenu("ClearInstantiateLevel")]
	public void ClearInstantiateLevel()
	{
		ExtensityMethod.ClearListItemGameObject(ref loadmap);
		
		startParkingLot=null;
		finalParkingLot=null;
		
		finalPark=null;

        ExtensityMethod.ClearNullItem(ref parkMissionList);
	}

	[ContextMenu("CreatMap")]
	void CrearWorld()
	{
		// Resets the grid cursor and every recorded list, and destroys previously generated tiles.
		Clear();

		easyCountSave=easyCount;
		mediumCountSave=mediumCount;
		hardCountSave=hardCount;

		int max=1000;

		// CreatOne never takes a budget below zero, so this loop ends through the 1000-call cap;
		// rejected picks place nothing.
		while(easyCountSave>=0&&mediumCountSave>=0&&hardCountSave>=0)
		{
			CreatOne();
			max--;
			if(max<=0)break;
		}

		Map tile=Instantiate(mapLoader.startMap, new Vector3(0f, 0f, 0f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();

		loadmap.Insert(0,tile);

		tile.transform.parent=this.transform;
		startMapPosition=tile.transform.position;
		startMapAngle =tile.transform.eulerAngles;

		// Steps one cell past the last road tile's exit; with no road tiles, the start tile's own
		// outMapVec is used.
		nowVec += loadmap[loadmap.Count - 1].outMapVec;

		tile=Instantiate(mapLoader.endMap, new Vector3(nowVec.x*130f, 0f, nowVec.y*130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();

		// Sets the end tile's Y angle from the last exit direction: +x gives 270, -x gives 90, +y
		// gives 180 and -y gives 0 degrees.
		if(loadmap[loadmap.Count - 1].outMapVec.x == 1)
			tile.transform.localEulerAngles=new Vector3(0,270,0);

		if(loadmap[loadmap.Count - 1].outMapVec.x == -1)
			tile.transform.localEulerAngles=new Vector3(0,90,0);
		
		if(loadmap[loadmap.Count - 1].outMapVec.y == 1)
			tile.transform.localEulerAngles=new Vector3(0,180,0);
		
		if(loadmap[loadmap.Count - 1].outMapVec.y == -1)
			tile.transform.localEulerAngles=new Vector3(0,0,0);

		loadmap.Add(tile);

		tile.transform.parent=this.transform;
		endMapPosition=tile.transform.position;
		endMapAngle=tile.transform.eulerAngles;

		// Allows 13 per road tile, so 10 tiles give 130.
		BestTime=mapsName.Count*13;
	}


	void Clear()
	{
		nowIndex=0;
		nowVec=Vector2.zero;

		for(int i=0;i<loadmap.Count;i++)
		{
			if(loadmap[i]!=null)
			{
				// DestroyImmediate removes the tile at once, and unlike Destroy it also works in
				// edit mode.
				DestroyImmediate(loadmap[i].gameObject);
			}
		}

		stopsActive.Clear();

		mapIndex.Clear();
		loadmap.Clear();
		mapsName.Clear();
		mapsPosition.Clear();
		mapsAnlge.Clear();
	}

	void CreatOne()
	{
		int index = UnityEngine.Random.Range(0, mapLoader.maps.Length);


		// A prefab flagged for several difficulties needs budget in each, checked in order. A
		// return after an earlier decrement keeps that decrement spent: easy and medium flags with
		// budgets 2 and 0 leave easy at 1 and place nothing.
		if(mapLoader.maps[index].GetComponent<Map>().easy==true)
		{
			if(easyCountSave>0)
			{
				easyCountSave--;
			}
			else
			{
				return;
			}
		}
		
		if(mapLoader.maps[index].GetComponent<Map>().medium==true)
		{
			if(mediumCountSave>0)
			{
				mediumCountSave--;
			}
			else
			{
				return;
			}
		}
		
		if(mapLoader.maps[index].GetComponent<Map>().hard==true)
		{
			if(hardCountSave>0)
			{
				hardCountSave--;
			}
			else
			{
				return;
			}
		}


		Vector2 lastIn;

		// The first tile enters from the start tile heading +y; later tiles enter along the
		// previous tile's exit.
		if(nowIndex == 0)
		{
			lastIn= new Vector2(0f,1f);
		}
		else
		{
			lastIn = loadmap[loadmap.Count-1].outMapVec;
		}

		// Advances one cell: from (0,1) with exit (1,0) to (1,1), which is placed at (130,0,130).
		nowVec += lastIn;
		
		Map tile=Instantiate(mapLoader.maps[index], new Vector3(nowVec.x*130f, 0f, nowVec.y*130f), Quaternion.Euler(0f, 0f, 0f)).GetComponent<Map>();
		tile.gameObject.name=mapLoader.maps[index].name;

		// Sets the rotation and outMapVec; it must run before the angle is recorded below and
		// before the next CreatOne reads outMapVec.
		tile.ChooseRotateRandom(lastIn);

		tile.transform.parent=this.transform;
		loadmap.Add(tile);

		mapIndex.Add(nowVec);
		stopsActive.Add(false);
		mapsName.Add (tile.gameObject.name);
		mapsPosition.Add (tile.transform.position);
		mapsAnlge.Add (tile.transform.eulerAngles);
		
		
		nowIndex++;
	}
}
