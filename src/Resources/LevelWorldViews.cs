// The living world's prefabs that the level scene points at, kept as views so that they are
// assets: the parked cars "BarrierCar/…", the people "People/…" and the animals "Animal/…".
using System.Collections.Generic;
using UnityEngine;
using V = Views;

public static class LevelWorldViews
{
	/// <summary>
	/// A person's body and looks: the "mesh_" parts under it with one look shown, all in the
	/// material; SimplePeopleSetter, added after them, reads them as the editor's Reset does.
	/// </summary>
	public static SimplePeopleSetter Person (GameObject go, string look, string material)
	{
		Material mat = new Material { name = material };
		foreach (string part in new[] { "mesh_base_body", "mesh_cap", "mesh_hair", "mesh_mask" }) {
			SkinnedMeshRenderer mesh = V.Add<SkinnedMeshRenderer> (go, part);
			mesh.sharedMaterial = mat;
			mesh.gameObject.SetActive (part == "mesh_base_body" || part == look);
		}
		return go.AddComponent<SimplePeopleSetter> ();
	}

	/// <summary>
	/// The people CharacterRandom picks from: two passers-by and a policeman, each its own look.
	/// </summary>
	[ResourcesView ("People/Man"), ResourcesView ("People/Woman"), ResourcesView ("People/Police")]
	static GameObject People (string path)
	{
		GameObject go = new GameObject (path.Substring (7));
		go.AddComponent<Animator> ();
		Person (go, path.EndsWith ("Woman") ? "mesh_hair" : "mesh_cap", go.name);
		return go;
	}

	/// <summary>
	/// A parked car that BarrierCarLoader may pick: a body on the "Barrier" layer, which traffic and
	/// the thieves' bikes brake for, painted its own colour.
	/// </summary>
	[ResourcesView ("BarrierCar/Sedan"), ResourcesView ("BarrierCar/Van")]
	static GameObject BarrierCar (string path)
	{
		bool van = path.EndsWith ("Van");
		GameObject go = new GameObject (path.Substring (11));
		go.AddComponent<RandomBarrierCar> ();
		go.layer = LayerMask.NameToLayer ("Barrier");
		BoxCollider body = go.AddComponent<BoxCollider> ();
		body.size = van ? new Vector3 (2.2f, 2.5f, 5.5f) : new Vector3 (2, 1.5f, 4.5f);
		body.center = new Vector3 (0, body.size.y / 2, 0);
		V.Add<MeshRenderer> (go, "Body").sharedMaterial = new Material { name = go.name, color = van ? Color.white : Color.blue };
		return go;
	}

	/// <summary>
	/// An animal that MakePositions sets at its places: it walks, runs or rests among them by its
	/// clips, kept on the ground, and flees the player's car that comes into its sense sphere until
	/// it is securityDistance away.
	/// </summary>
	[ResourcesView ("Animal/Deer"), ResourcesView ("Animal/Boar")]
	static GameObject Animal (string path)
	{
		GameObject go = new GameObject (path.Substring (7));
		AnimalAINpc ai = go.AddComponent<AnimalAINpc> ();
		ai.cc = go.AddComponent<CharacterController> ();
		ai.cc.height = 1.2f;
		ai.animation = go.AddComponent<Animation> ();
		ai.walkAni = new AnimationClip { name = "Walk" };
		ai.run = new AnimationClip { name = "Run" };
		ai.idles = new List<AnimationClip> { new AnimationClip { name = "Eat" }, new AnimationClip { name = "LookAround" } };
		ai.layer = LayerMask.GetMask ("Ground");
		ai.thinkTime = 4f;
		ai.securityDistance = 20f;
		SphereCollider sense = go.AddComponent<SphereCollider> ();
		sense.isTrigger = true;
		sense.radius = 10f;
		return go;
	}
}
