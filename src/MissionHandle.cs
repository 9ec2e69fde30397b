/*
 * Builds and runs a chain of mission nodes under this object. On start it rebuilds the children
 * from nodesSave when that list is not empty. It then links each node to the nodes that follow it
 * and starts the first one. SaveNodes records each child's name, transform, type and navigation
 * flag so LoadNode can recreate them from Resources under loadPath. MissionNodeData is the record
 * for one node.
 */
using UnityEngine;
using System.Collections.Generic;

public class MissionHandle : MonoBehaviour {

	public List<MissionNodeData> nodesSave;
	public MissionNode[] nodes;
	public MissionNode nowTarget;

	public string loadPath=string.Empty;

	// Use this for initialization
	void Start () {
		LoadNode();

		InitNodes();
	}

	public void InitNodes()
	{
		nodes=GetComponentsInChildren<MissionNode>();
		// A Sequence node links to the run of Parallel nodes after it up to the next Sequence, or
		// to that Sequence directly if none come between; a Parallel node links to the next
		// Sequence. E.g. types S,P,P,S give S0→{P1,P2}, P1→S3, P2→S3.
		for (int i=0; i < nodes.Length; i++) {
			nodes[i].nextNodes.Clear();
			if(nodes[i].type==MissionNode.MissionNodeType.Sequence&&i+1<nodes.Length)
			{
				for (int j=i+1; j < nodes.Length; j++) {
					if(nodes[j].type==MissionNode.MissionNodeType.Sequence)
					{
						nodes[i].nextNodes.Add(nodes[j]);
						break;
					}
					else if(nodes[j].type==MissionNode.MissionNodeType.Parallel)
					{
						nodes[i].nextNodes.Add(nodes[j]);
						if(j+1<nodes.Length)
						{
							if(nodes[j+1].type==MissionNode.MissionNodeType.Sequence)
							{
								break;
							}
						}
						else
						{
							break;
						}
					}
				}
			}
			if(nodes[i].type == MissionNode.MissionNodeType.Parallel&&i+1<nodes.Length)
			{
				for (int j=i+1; j < nodes.Length; j++) {
					if(nodes[j].type==MissionNode.MissionNodeType.Sequence)
					{
						nodes[i].nextNodes.Add(nodes[j]);
						break;
					}
				}
			}
		}

		for (int i=0; i < nodes.Length; i++) {
			nodes[i].MissionInit();
		}

		// Only the first child is started here; the others start through StartNextNodes.
		nodes[0].MissionStart();
	}

	[ContextMenu("加载节点")]
	public void LoadNode()
	{
		// An empty save list leaves the existing children untouched.
		if(nodesSave.Count==0)
			return;
		nodes=GetComponentsInChildren<MissionNode>();
		for (int i=0; i < nodes.Length; i++) {
			if(Application.isPlaying)
			{
				// In play mode Destroy is deferred, so the old nodes are taken off first; otherwise
				// InitNodes would link and start them.
				nodes[i].transform.parent = null;
				Destroy(nodes[i].gameObject);
			}
			else
			{
				DestroyImmediate(nodes[i].gameObject);
			}
		}
		for (int i=0; i < nodesSave.Count; i++) {
			// The prefab is loaded by the saved name, which SaveNodes takes from nodeName, so it
			// must match a resource under loadPath.
			GameObject node=(GameObject)Instantiate(Resources.Load(loadPath+string.Empty+nodesSave[i].name));
			node.transform.position=nodesSave[i].position;
			node.transform.eulerAngles=nodesSave[i].angle;
			node.transform.localScale=nodesSave[i].scale;
			node.GetComponent<MissionNode>().type = nodesSave[i].type;
			node.transform.parent=transform;
			node.GetComponent<MissionNode>().missionHandle=this;
			node.GetComponent<MissionNode>().isaddNavigation=nodesSave[i].isAddnavigation;
			node.name = nodesSave[i].name;
		}
		nodes=GetComponentsInChildren<MissionNode>();
	}

	[ContextMenu("保存节点")]
	public void SaveNodes()
	{
		nodes=GetComponentsInChildren<MissionNode>();
		nodesSave.Clear();
		for (int i=0; i < nodes.Length; i++) {
			MissionNodeData missionNodeData=new MissionNodeData();
			missionNodeData.name=nodes[i].nodeName;
			missionNodeData.position=nodes[i].transform.position;
			missionNodeData.angle=nodes[i].transform.eulerAngles;
			missionNodeData.scale=nodes[i].transform.localScale;
			missionNodeData.type=nodes[i].type;
			missionNodeData.isAddnavigation=nodes[i].isaddNavigation;
			nodesSave.Add(missionNodeData);
		}
	}
}

[System.Serializable]
public class MissionNodeData
{
	public string name;
	public Vector3 position;
	public Vector3 angle;
	public Vector3 scale;
	public MissionNode.MissionNodeType type;
	public bool isAddnavigation;
}
