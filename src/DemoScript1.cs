/*
 * Looks up components by type name under this object through ExtensityMethod and stores the first
 * match and the full list. It runs on start and from the context menu, optionally including
 * inactive children.
 */
using UnityEngine;
using ExtensityMethodLibrary;
using System.Collections.Generic;

public class DemoScript1 : MonoBehaviour
{
    public bool includeInactive;
    public string targetTypeName;
    public Component current;
    public List<Component> list = new List<Component>();

    void Start()
    {
        this.GetComponentList();
    }

    [ContextMenu("GetComponentList")]
    public void GetComponentList()
    {
        this.current =  ExtensityMethod.GetComponentInChildren(gameObject, targetTypeName, includeInactive);

        this.list = ExtensityMethod.GetComponentsInChildren(gameObject, targetTypeName, includeInactive);
    }

    void Update()
    {

    }
}
