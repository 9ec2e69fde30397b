/*
 * Opens a door when a qualifying car enters this trigger and closes it when the car leaves, using
 * either a named tween group or explicit UITween arrays. When the entering car is the user's car,
 * its speed is capped at maxSpeed as it enters.
 */
using UnityEngine;

public class DoorTrigger : MonoBehaviour
{
    public string targetLayerName;
    public string openDoorName;
    public milaTor.Widget.UITween[] openDoorTweens;
    public string closeDoorName;
    public milaTor.Widget.UITween[] closeDoorTweens;
    public bool inOpenFlag;

    public float maxSpeed = 2;
    void Start()
    {

    }

    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        // inOpenFlag stops another qualifying collider from replaying the open tweens while the
        // door is already open.
        if (!inOpenFlag && this.TriggerCondition(other))
        {
            ToggleDoorState(true);
            
            // 用户的速度减弱
            RCCCarControllerV2 curCar = CarParkGameRule.instanse.userCar;

            // Matches the collider to the user's car through its root transform, because the
            // collider can sit on a child object.
            if (other.transform.root == curCar.transform)
            {
                float angle = Vector3.Angle(curCar.transform.forward, this.transform.up);

                if (curCar.Rigidbody.velocity.magnitude > this.maxSpeed)
                {
                    // The direction is kept and the magnitude shrinks; for example, 5 units/s
                    // becomes 2 at the default maxSpeed.
                    curCar.Rigidbody.velocity = curCar.Rigidbody.velocity.normalized * this.maxSpeed;
                }
            }
        }
    }

    public bool TriggerCondition(Collider other)
    {
        // A collider qualifies only if this component is enabled, its root is on the named layer,
        // it is not a trigger, and its object name contains lowercase "car".
        if (this.enabled && other.transform.root.gameObject.layer == LayerMask.NameToLayer(this.targetLayerName) && !other.isTrigger && other.gameObject.name.Contains("car"))
        {
            return true;
        }
        return false;
    }

    private void OnTriggerExit(Collider other)
    {
        if (inOpenFlag && this.TriggerCondition(other))
        {
            ToggleDoorState(false);
        }
    }

    public void ToggleDoorState(bool targetState)
    {
        this.inOpenFlag = targetState;
        if (targetState)
        {
            if (!string.IsNullOrEmpty(this.openDoorName))
            {
                milaTor.Widget.UITween.ShowTween(this.openDoorName, true);
            }
            else
            {
                for (int i = 0; i < this.openDoorTweens.Length; i++)
                {
                    this.openDoorTweens[i].Show();
                }
            }
        }
        else
        {
            if (!string.IsNullOrEmpty(this.closeDoorName))
            {
                milaTor.Widget.UITween.HideTween(this.closeDoorName, true);
            }
            else
            {
                for (int i = 0; i < this.closeDoorTweens.Length; i++)
                {
                    this.closeDoorTweens[i].Hide();
                }
            }
        }
    }
}
