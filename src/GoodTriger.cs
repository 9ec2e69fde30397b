/*
 * Counts colliders named "good" inside this trigger, adding one on entry and subtracting one on
 * exit, and posts "GoodChange" after each change. Start moves each listed item to the scene's top
 * level, since a root's parent is null.
 */
using UnityEngine;

public class GoodTriger : MonoBehaviour {
    public int totleGoods;
    public Transform[] goods;

    void Start()
    {
        //设置异物父物体
        for (int i = 0; i < goods.Length; i++)
        {
            goods[i].parent = transform.root.parent;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name=="good")
        {
            totleGoods--;
            NotificationCenter.DefaultCenter.PostNotification(this,"GoodChange");
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "good")
        {
            totleGoods++;
            NotificationCenter.DefaultCenter.PostNotification(this, "GoodChange");
        }
        
    }
}
