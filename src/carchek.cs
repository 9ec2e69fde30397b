/*
 * Once a Player-tagged collider enters, waits 0.1 seconds, then updates the parent robber's
 * animator and state.
 */
using UnityEngine;

public class carchek : MonoBehaviour {
    public normalRobberMove move;
    bool hasCheck;
    void OnTriggerEnter(Collider other)
    {
        if(move == null)
        {
           move =  GetComponentInParent<normalRobberMove>();
        }
        if (other.gameObject.tag == "Player")
        {
            if (!hasCheck)
            {
                hasCheck = true;
                Invoke("CheckCar", 0.1f);
            }
        }
    }

    public void CheckCar()
    {
        
        move.anim.SetInteger("cash", 1);
        move.isReadyToWalk = true;
        move.FreshNpcState();
        // Boost runs only on the robber's first check, since hasChecked is kept on the robber, not
        // here.
        if(!move.hasChecked)
        {
            move.Boost();
        }
        
        move.hasChecked = true;
        
    }
	
}
