/*
 * Drives a second view of a tracked target. While a target is set, a camera rig follows the
 * target's pose and a UI rect animates from a start pivot to a target pivot. When tracking begins,
 * the start pivot is moved to the target's screen position, so the rect starts from where the
 * target appears. Clearing the target hides the view, disables the camera and resets the animation
 * to 0.
 */
using UnityEngine;

public class CriminalCameraTrack : MonoBehaviour
{
    private bool inTracking;
    public Transform target;
    public Camera worldCamera;

    public Transform cameraRoot;
    public Camera criminalCamera;

    public GameObject viewRoot;

    public float rectPercentValue;
    public float lerpSpeed = 1;
    public RectTransform showTargetPivot;
    public RectTransform showStartPivot;
    public RectTransform viewRectItem;

    void Start()
    {

    }

    void Update()
    {
        this.TrackCriminal();
    }

    private void TrackCriminal()
    {
        inTracking = this.target != null;
        if (this.inTracking)
        {
            // The value is not clamped here, but Vector3.Lerp clamps t to 1; at lerpSpeed 1 the
            // rect reaches the target pivot after one second.
            this.rectPercentValue += this.lerpSpeed * Time.deltaTime;
        }
        else
        {
            this.rectPercentValue = 0;
        }

        this.viewRectItem.position = Vector3.Lerp(this.showStartPivot.position, this.showTargetPivot.position, this.rectPercentValue);
        this.viewRectItem.localScale = Vector3.Lerp(this.showStartPivot.localScale, this.showTargetPivot.localScale, this.rectPercentValue);


        this.criminalCamera.enabled = this.inTracking;

        if (this.viewRoot.activeSelf != this.inTracking)
        {
            this.viewRoot.SetActive(this.inTracking);
        }

        if (target != null)
        {
            cameraRoot.position = this.target.position;
            cameraRoot.rotation = this.target.rotation;
        }
    }

    /// <summary>
    /// Tracks the criminal.
    /// </summary>
    /// <param name="newTarget">New target.</param>
    public void TrackCriminal(Transform newTarget)
    {
        // A new target is refused while another is tracked; passing null always clears the current
        // one.
        if(this.inTracking && newTarget != null)
        {
            return;
        }

        this.target = newTarget;

        if (this.target != null)
        {
            Vector3 currentScreenPoint = this.worldCamera.WorldToScreenPoint(this.target.position);

            // Keeps the pivot's own depth so that only its screen X and Y change.
            currentScreenPoint.z = this.showStartPivot.position.z;
            this.showStartPivot.position = currentScreenPoint;
        }

        this.TrackCriminal();
    }

    /// <summary>
    /// Stops tracking the criminal when the old target is the current one.
    /// </summary>
    /// <param name="oldTarget">Old target.</param>
    public void UnTrackCriminal(Transform oldTarget)
    {
        if (this.target == oldTarget)
        {
            this.TrackCriminal(null);
        }
    }

}
