/*
 * Hands out robber prefabs from three per-type pools, choosing the pool that matches the kind of
 * robber being replaced. Each pool draws at random from a free list and, when cullOccupiedItem is
 * set, moves each pick to an occupied list, so every prefab is used once before any repeats. An
 * emptied free list is refilled from the occupied one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ExtensityMethodLibrary;

public class CriminalPrefabLoader : MonoBehaviour
{
    public NormalRobberPrefabList normalRobberPrefabs = new NormalRobberPrefabList();
    public TurnBackRobberPrefabList turnBackRobberPrefabs = new TurnBackRobberPrefabList();
    public BomberRobberPrefabList bomberRobberPrefabs = new BomberRobberPrefabList();

    void Start()
    {
    }

    public normalRobberMove RandomRobber(normalRobberMove oldRObber)
    {
        // TurnBack is tested before Bomber, and any other type, including null, falls through to
        // the normal pool.
        if (oldRObber is TurnBackRobberMove)
        {
            return RandomTurnBackRobber();
        }
        else if (oldRObber is BomberRobberMove)
        {
            return RandomBomberRobber();
        }
        else
        {
            return RandomNormalRobber();
        }
    }
    public normalRobberMove RandomNormalRobber()
    {
        return normalRobberPrefabs.RandomPrefab();
    }
    public TurnBackRobberMove RandomTurnBackRobber()
    {
        return turnBackRobberPrefabs.RandomPrefab();
    }
    public BomberRobberMove RandomBomberRobber()
    {
        return bomberRobberPrefabs.RandomPrefab();
    }
    public class ItemPrefabList<T> where T: UnityEngine.Object
    {
        public bool cullOccupiedItem = true;
        public List<T> freePrefabList = new List<T>();
        public List<T> occupiedPrefabList = new List<T>();

        public T RandomPrefab()
        {
            T prefab = null;
            // When both lists are empty the result is null, so callers get no prefab.
            if (freePrefabList.Count == 0 && occupiedPrefabList.Count == 0)
            {
                return prefab;
            }
            if (freePrefabList.Count < 1)
            {
                freePrefabList.AddRange(occupiedPrefabList);
                occupiedPrefabList.Clear();
            }
            // Range with integer bounds excludes the upper bound, and the modulo keeps the index
            // within 0 to Count-1.
            prefab = freePrefabList[UnityEngine.Random.Range(0, freePrefabList.Count * 100) % freePrefabList.Count];
            if (cullOccupiedItem)
            {
                occupiedPrefabList.Add(prefab);
                freePrefabList.Remove(prefab);
            }
            return prefab;
        }
        /// <summary>
        /// Only the free list is cleared; prefabs in the occupied list return to the free list when
        /// it next runs dry.
        /// </summary>
        public void ClearPreloadList()
        {
            freePrefabList.Clear();
        }
        public void AddToPrefabList(bool clearList, List<T> items)
        {
            if (clearList)
            {
                ClearPreloadList();
            }
            SortList(ref items);
            freePrefabList.AddRange(items);
        }
        public void SortItemList()
        {
            SortList(ref freePrefabList);
        }
        /// <summary>
        /// Removes null entries and sorts with ExtensityMethod.NameIncreaseComparison before items
        /// join the free list.
        /// </summary>
        public static void SortList<T0>(ref List<T0> list) where T0 : UnityEngine.Object
        {
            ExtensityMethod.ClearNullItem(ref list);
            list.Sort(ExtensityMethod.NameIncreaseComparison);
        }
    }
    [Serializable]
    public class NormalRobberPrefabList: ItemPrefabList<normalRobberMove>
    {
    }

    [Serializable]
    public class TurnBackRobberPrefabList : ItemPrefabList<TurnBackRobberMove>
    {
    }

    [Serializable]
    public class BomberRobberPrefabList : ItemPrefabList<BomberRobberMove>
    {
    }
}
