/*
 * A spawn marker that, on Awake, swaps itself for a random police or civilian prefab that copies
 * its parent, scale, rotation, position and name, and then destroys itself.
 */
using UnityEngine;

public class CharacterRandom : MonoBehaviour {

    public CharacterLoader characterLoader;
    public bool isPolice = true;

    /// <summary>
    /// This runs in Awake, so characterLoader must already be assigned when the scene loads.
    /// </summary>
    void Awake()
    {
        this.InstantiateMissionPoint(this.transform, this.characterLoader.GetRandomPrefab(isPolice));
        Destroy(this.gameObject);
    }

    public GameObject InstantiateMissionPoint(Transform targetTransform, GameObject targetPrefab)
    {
        GameObject instantiateObject = null;

        if (instantiateObject == null)
        {
            instantiateObject = GameObject.Instantiate(targetPrefab);
        }

        instantiateObject.transform.parent = targetTransform.parent;
        instantiateObject.transform.localScale = targetTransform.localScale;
        instantiateObject.transform.rotation = targetTransform.rotation;
        instantiateObject.transform.position = targetTransform.position;
        instantiateObject.name = targetTransform.name;

        return instantiateObject;
    }
}
