/*
 * Base node for the mission chain. Starting a node marks it active, renames its object to show it
 * is running and makes it the handle's current target, taking the handle from the parent if unset.
 * Completing it renames it and clears the active flag. StartNextNodes starts every linked
 * follower.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionNode : MonoBehaviour {

	public string nodeName=string.Empty;
	public bool isActive;
	public List<MissionNode> nextNodes=new List<MissionNode>();
	public enum MissionNodeType
	{
		Sequence,
		Parallel
	}
	public MissionNodeType type;
	public MissionHandle missionHandle;

	public bool isaddNavigation;

	public virtual void MissionInit()
	{
		name = nodeName;
	}

	public virtual void MissionStart()
	{
		isActive = true;
		name = nodeName+"--Running...";
		if(missionHandle==null)
		{
			missionHandle=transform.parent.GetComponent<MissionHandle>();
		}
		missionHandle.nowTarget=this;
	}

	public virtual void MissionComplete()
	{
		name = nodeName+"-Finish";
		isActive=false;
	}

	public virtual void MissionFail()
	{
		
	}

	public void StartNextNodes()
	{
		for (int i=0; i < nextNodes.Count; i++) {
			nextNodes[i].MissionStart();
		}
	}
}
