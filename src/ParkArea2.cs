/*
 * Detects a completed park: the tracked body must sit on the center trigger, touch none of the
 * four side triggers, and keep a horizontal speed under 0.1 for completeTime seconds.
 */
using UnityEngine;
using System.Collections;

public class ParkArea2 : MonoBehaviour {

	public ParkTriger[] Sides;
	public ParkTriger center;
	
	
	public float angle;
	public float time;
	public float progress;
	public bool succeed;
	public float completeTime =2;
	
	float targetSpeed;
	public ParkInfo bar;
	public bool isready;
	
	public string ParkCompleteSendMessge = "ParkComplete";
	
	void Start() {
	}
	
	// Update is called once per frame
	void Update() {
		
		if(isready)
		{
			
            isready = false;
            
			
		}
		
		
		if(succeed)
			return;
		// The timer resets only on a failed check, so frames without a center hit leave it
		// unchanged.
		if(center.hitCount > 0 && !succeed )
		{
			
			// Speed comes from the Rigidbody on the parent of the center trigger's target, with
			// vertical motion ignored.
			Vector3 v = center.target.parent.GetComponent<Rigidbody>().velocity;
			v.y = 0;
			targetSpeed = v.magnitude;
			if(Sides[0].hitCount == 0 && Sides[1].hitCount == 0 && Sides[2].hitCount == 0 && Sides[3].hitCount == 0 && center.hitCount > 0 && targetSpeed <0.1f)
			{
				time += Time.deltaTime;
				if(time >= completeTime)
				{
					time = completeTime;
					// succeed latches, so the completion message and the notification are sent
					// once.
					succeed = true;
                    Hashtable args = new Hashtable();
                    args.Add("fuck", this.gameObject);
					this.gameObject.SendMessage("ParkOK", center.target.gameObject, SendMessageOptions.DontRequireReceiver);
                    NotificationCenter.DefaultCenter.PostNotification(this, ParkCompleteSendMessge);
				}
			}
			else
			{
				time = 0;
				if(bar)
				{
					Destroy(bar.gameObject);		
				}
			}
			
		}
		
	}	
}
