/*
 * A marker point that replaces itself with a randomly chosen barrier car, optionally after a
 * delay. Start schedules Init, and Init spawns the car from this point's saved pose and then
 * destroys the marker's GameObject. The car is parented to the marker's parent and snapped onto
 * ground found on groundLayer.
 */
using UnityEngine;

public class BarrierCarRandomCreatorPoint : MonoBehaviour {

    public LayerMask groundLayer;
    public BarrierCarLoader barrierCarLoader;
    public int groundDetectOffset = 1;
    public TransformInfo currentTransformInfo = new TransformInfo();
    public float createdWithDelay = 0.2f;

    void Start ()
    {
        // A zero or negative delay spawns in the same frame; Invoke finds Init by its name, so
        // renaming that method breaks the delayed path.
        if (createdWithDelay > 0)
        {
            this.Invoke("Init", this.createdWithDelay);
        }
        else
        {
            Init();
        }

    }

    private void Init()
    {
        CreateBarrierCar();
        Object.Destroy(this.gameObject);
    }

    [ContextMenu("CreateBarrierCar")]
    public void CreateBarrierCar()
    {
        this.currentTransformInfo.SaveInfo(transform);
        this.InstantiateBarrierCar(currentTransformInfo, barrierCarLoader.GetRandomBarrierCarPrefab(false));
    }

    public GameObject InstantiateBarrierCar(TransformInfo targetInfo, GameObject targetPrefab)
    {
        GameObject instantiateObject = null;

        if (instantiateObject == null)
        {
            instantiateObject = GameObject.Instantiate(targetPrefab);
        }

        instantiateObject.transform.parent = this.transform.parent;
        instantiateObject.transform.rotation = Quaternion.Euler(targetInfo.rotation);
        instantiateObject.transform.position = targetInfo.position;

        instantiateObject.transform.position = SetGroundPosition.GetGroundPosition(instantiateObject.transform.position, groundLayer, SetGroundPosition.GroundPositionType.Both);

        return instantiateObject;
    }







}
