/*
 * Decides each frame whether a car has parked in this spot. The car counts as parked when its
 * ParkCube is inside the center trigger, touches none of the four side triggers and moves
 * horizontally slower than 0.1. Holding that state for completeTime seconds sets succeeded, sends
 * ParkOK and posts the completion notification. A progress bar from Resources shows the hold
 * unless the parent is named "MissionPointLoad(Clone)".
 */
using UnityEngine;
using System.Collections;
using System.Runtime.CompilerServices;
public class ParkArea : MonoBehaviour {
	#region Fileds
	public ParkTriger[] Sides;
	public ParkTriger center;
	public float angle=0;
	public float time=0;
	public float progress;
	public bool succeed;
	float  targetSpeed;
	public float completeTime=2;
	public ParkInfo bar;
	public  string ParkCompleteSendMessge = "ParkComplete";
	public bool isready;
	#endregion

	#region Init
	void Start () {
		
	}
	#endregion

	#region
	void Update () {
		if(isready){
			isready=false;
		}
		if (succeed) {
			return;
		}
		if (center.hitCount > 0 && !succeed) {
			// The speed comes from the Rigidbody on the ParkCube's parent; the vertical part is
			// dropped.
			Vector3 v = center.target.parent.GetComponent<Rigidbody> ().velocity;
			v.y = 0;			
			targetSpeed = v.magnitude;
			if (Sides [0].hitCount == 0 && Sides [1].hitCount == 0 && Sides [2].hitCount == 0 && Sides [3].hitCount == 0 && center.hitCount > 0 && targetSpeed < 0.1f) {
				if(!bar&& transform.parent.gameObject.name!="MissionPointLoad(Clone)")
					bar = (Instantiate (Resources.Load ("ParkInfo")) as GameObject).GetComponent<ParkInfo> ();
				time += Time.deltaTime;
				if (time >= completeTime) {
					time = completeTime;
					succeed = true;	
					Hashtable args=new Hashtable();
					args.Add("fuck",this.gameObject);
					if(bar)
						Destroy (bar.gameObject);
					gameObject.SendMessage ("ParkOK", center.target.gameObject, SendMessageOptions.DontRequireReceiver);
					NotificationCenter.DefaultCenter.PostNotification(this,ParkCompleteSendMessge);
				}			
				// With completeTime 2, holding for 1 s fills the bar to 0.5.
				if(bar)
					bar.SetBar (time / completeTime);
			} else {
				// Any side contact or movement resets the timer to zero.
				time = 0;
			}
			progress=time/completeTime;
		}else if(bar){
						Destroy (bar.gameObject);
		}
	}
	#endregion

}
