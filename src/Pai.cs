/*
 * Pulses the renderer's material colour toward half-white over 0.8 s and back, and draws a red
 * gizmo sphere in the editor.
 */
using UnityEngine;
using DG.Tweening;
public class Pai : MonoBehaviour {
	public Material mat;
	static bool show=true;
	void Start () {
		mat= GetComponent<Renderer> ().material;
		mat.DOColor (Color.white * 0.5f,0.8f).SetLoops (-1, LoopType.Yoyo).SetEase(Ease.InOutSine);
	}
	
	void Update () {
	
	}	
	void OnDrawGizmos () {
		if (show) {
			Gizmos.color = Color.red;
			Gizmos.DrawSphere (transform.position, 5);
		}
	}
}
