/*
 * Stores police and civilian character prefab lists and returns a random prefab from one of them.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterLoader : MonoBehaviour
{
    public List<GameObject> policePrefabList = new List<GameObject>();

    public List<GameObject> peoplePrefabList = new List<GameObject>();

    public GameObject GetRandomPrefab(bool isPolice)
    {
        if (isPolice)
        {
            // The index Random.Range(0, Count*100) % Count stays within 0..Count-1; the chosen
            // list must not be empty.
            return policePrefabList[Random.Range(0, policePrefabList.Count * 100) % policePrefabList.Count];
        }
        else
        {
            return peoplePrefabList[Random.Range(0, peoplePrefabList.Count * 100) % peoplePrefabList.Count];
        }

    }







}
