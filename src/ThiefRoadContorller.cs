/*
 * Controls the robbers placed under this object. It keeps them in Robbers and each robber's
 * CarCheck child in CarChecks, indexed in step, and exposes a controller through _instance. At run
 * time, InitPlayerCar may swap each robber for a random prefab and then hands the player car to
 * turn-back robbers. Other calls pause or resume movement, hide or show meshes, and toggle the
 * CarCheck objects. Context-menu methods rebuild the robber list, swap prefabs, or convert road
 * points to splines.
 */
using UnityEngine;
using System.Collections.Generic;
using ExtensityMethodLibrary;
using DG.Tweening;

public class ThiefRoadContorller : MonoBehaviour {
    public bool useRandomItemFromLoader;
    public CriminalPrefabLoader criminalPrefabLoader;
    public static ThiefRoadContorller _instance;
    public List<normalRobberMove> Robbers;
    public List<GameObject> CarChecks;
    void Awake(){
        // Each Awake overwrites _instance, so the last controller to wake is the one other code
        // reaches.
        _instance = this;
        for (int i = 0; i < Robbers.Count; i++) {
            // Appends one CarCheck per robber in Robbers order, which is what lets
            // ReplaceWithNewPrefab overwrite CarChecks[i] for Robbers[i].
            CarChecks.Add(Robbers [i].transform.FindChild ("CarCheck").gameObject);
        }
    }
    public void InitPlayerCar(Transform playerCar){
        if (useRandomItemFromLoader) {
            // Swapping first means the player car is handed to the new robbers and not to the
            // destroyed ones.
            ReplaceWithNewPrefab ();
        }
        for (int i = 0; i < Robbers.Count; i++) {
          if(Robbers[i] is TurnBackRobberMove){
                (Robbers [i] as TurnBackRobberMove).playerCar = playerCar;
            }
        }
        
    }
    public void CloseAll(){
        Debug.Log(this.gameObject.name + " --> CloseAll " + Time.time,this.gameObject);
        for (int i = 0; i < CarChecks.Count; i++) {
            if(CarChecks[i] != null){
                CarChecks [i].SetActive (false);
            }
        }
    }
    public void OpenAll(){
        for (int i = 0; i < CarChecks.Count; i++) {
            if(CarChecks[i] != null){
                CarChecks [i].SetActive (true);
            }
        }
    }
    public void StopallRobbers(){
        for (int i = 0; i < Robbers.Count; i++) {
            if(Robbers[i] != null){
                // Only zeroes the speed. RunAllRobbers restores it from each robber's oldSpeed,
                // which this method does not write.
                Robbers[i].moveSpeed = 0;
                SkinnedMeshRenderer[] skinnedMesheRenderers = Robbers[i].GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach(SkinnedMeshRenderer renderer in skinnedMesheRenderers){
                    renderer.enabled = false;
                }
            }
        }
    }
    public void RunAllRobbers(){
        for (int i = 0; i < Robbers.Count; i++) {
            if(Robbers[i] != null){
                Robbers[i].moveSpeed = Robbers[i].oldSpeed;
                SkinnedMeshRenderer[] skinnedMesheRenderers = Robbers[i].GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach(SkinnedMeshRenderer renderer in skinnedMesheRenderers){
                    renderer.enabled = true;
                }
            }
        }
    }
    public void SetCriminalCamera(CriminalCameraTrack targetCriminalCamera){
        for (int i = 0; i < Robbers.Count; i++) {
            if(Robbers[i] != null){
                normalRobberMove robberItem = Robbers [i];
                if (robberItem is TurnBackRobberMove) {
                    (robberItem as TurnBackRobberMove).SetCriminalCamera (targetCriminalCamera);
                }
            }
        }
    }
    [ContextMenu("GetRobbers")]
    public void GetRobbers(){
        Robbers.Clear ();
        Robbers.AddRange (this.gameObject.GetComponentsInChildren<normalRobberMove>(true));
        for (int i = 0; i < Robbers.Count; i++) {
             // Inactive robbers are removed, and i steps back so that the element shifted into
             // slot i is checked too.
             if(Robbers[i].gameObject.activeSelf == false){
                Robbers.RemoveAt(i);
                i -- ;
            }
        }
        Robbers.Sort(
            delegate(normalRobberMove a,normalRobberMove b){
                // Orders robbers by distance from the world origin: magnitudes 3 and 5 give
                // Sign(-2) = -1, so the nearer robber comes first.
                return System.Math.Sign(a.transform.position.magnitude - b.transform.position.magnitude);
            }
        );
        for (int i = 0; i < Robbers.Count; i++) {
            // Reorders the hierarchy to match the sorted list.
            Robbers[i].transform.SetSiblingIndex(i);
        }
    }
    [ContextMenu("ReplaceWithNewPrefab")]
    public void ReplaceWithNewPrefab(){
        for (int i = 0; i < Robbers.Count; i++) {
            if (Robbers [i] == null) {
                Debug.LogError (this.gameObject.name + " --> Null elment Index " + i,this.gameObject);
            } else {
                normalRobberMove oldRobber = Robbers [i];
                // CriminalPrefabLoader picks the replacement; a null pick leaves the old robber in
                // place.
                normalRobberMove targetPrefab = criminalPrefabLoader.RandomRobber(oldRobber);
                if (targetPrefab == null) {
                    Debug.LogError (i.ToString() + "Index Item --> target Prefab is null" ,this.gameObject);
                } else {
                    normalRobberMove newRobber = null;

                    newRobber = this.InstantiatePrefab (targetPrefab);

                    // The clone takes over the old robber's parent, sibling slot, local transform
                    // and name before normalRobberMove.PasteComponent runs on the pair.
                    newRobber.transform.SetParent (oldRobber.transform.parent);
                    newRobber.transform.SetSiblingIndex (oldRobber.transform.GetSiblingIndex ());

                    newRobber.transform.localPosition = oldRobber.transform.localPosition;
                    newRobber.transform.localRotation = oldRobber.transform.localRotation;
                    newRobber.transform.localScale = oldRobber.transform.localScale;
                    newRobber.gameObject.name = oldRobber.gameObject.name;
                    normalRobberMove.PasteComponent (newRobber, oldRobber, true);
                    Robbers [i] = newRobber;
                    // The new robber's CarCheck takes the old one's place for OpenAll and CloseAll.
                    CarChecks [i] = newRobber.transform.FindChild ("CarCheck").gameObject;
                    // The old robber is destroyed only after its replacement has taken its list
                    // slots.
                    ExtensityMethodLibrary.ExtensityMethod.DestroyObject(oldRobber.gameObject);
                }
            }
        }
    }
    public T InstantiatePrefab<T>(T prefab) where T : MonoBehaviour
    {
        T result = null;
        if (result == null)
        {
            result = GameObject.Instantiate(prefab);
           
        }
        return result;
    }
    [ContextMenu("zll")]
    public void zll(){
        for (int i = 0; i < Robbers.Count; i++) {
        Robbers [i].GetComponent<Animator> ().enabled = false;
        }
    }
    [ContextMenu("CreateRoadPointsCurvySpline")]
    public void CreateRoadPointsCurvySpline(){
        // The original road points are moved under this new, inactive child of the controller and
        // are not deleted.
        Transform oldRoadPointParent = new GameObject ("oldRoadPointParent").transform;
        List<Transform> oldRoadPoints = new List<Transform> ();
        for (int i = 0; i < Robbers.Count; i++) {
            normalRobberMove robber = Robbers[i];


            // Collects the points before CreateRoadPointsCurvySpline runs on the robber.
            oldRoadPoints.AddRange(robber.RoadPoints);
            robber.CreateRoadPointsCurvySpline();
        }
        oldRoadPointParent.SetParent (this.transform,false);
        for (int i = 0; i < oldRoadPoints.Count; i++) {
            oldRoadPoints [i].SetParent (oldRoadPointParent);
        }
        oldRoadPointParent.gameObject.SetActive(false);
    }

}
