/*
 * Holds the pool of barrier car prefabs and hands out one chosen at random.
 */
using UnityEngine;
using System.Collections.Generic;

public class BarrierCarLoader : MonoBehaviour
{
    public List<RandomBarrierCar> barrierCarPrefabs = new List<RandomBarrierCar>();

    public GameObject GetRandomBarrierCarPrefab(bool getCarAreaPrefab)
    {
        // The list needs at least one entry; Count*100 modulo Count gives an index in 0..Count-1.
        return barrierCarPrefabs[Random.Range(0, barrierCarPrefabs.Count * 100) % barrierCarPrefabs.Count].gameObject;
    }


}
