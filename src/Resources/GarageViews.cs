// The views that the garage loads: the show model of each car ("ShowBus/<toshow>"), the scenery
// skins ("Skin/<type>") and the first tip ("Garege_Tip1").
using UnityEngine;
using UnityEngine.UI;

public static class GarageViews
{
	/// <summary>
	/// A car's show model: its PartyBus with the body and wheel materials that paint and wheels
	/// retexture, and the point the HP marker follows.
	/// </summary>
	[ResourcesView ("ShowBus/car1"), ResourcesView ("ShowBus/car2"), ResourcesView ("ShowBus/car3"),
	 ResourcesView ("ShowBus/car4"), ResourcesView ("ShowBus/car5"), ResourcesView ("ShowBus/car6"),
	 ResourcesView ("ShowBus/car7"), ResourcesView ("ShowBus/car8"), ResourcesView ("ShowBus/car9"),
	 ResourcesView ("ShowBus/car10"), ResourcesView ("ShowBus/car11")]
	static GameObject ShowBus (string path)
	{
		string car = path.Substring ("ShowBus/".Length);
		GameObject root = new GameObject (car);
		PartyBus bus = root.AddComponent<PartyBus> ();
		bus.CarName = car;
		bus.body = new Material { name = car + "_Body" };
		bus.wheel = new Material { name = car + "_Wheel" };
		Views.Add<MeshRenderer> (root, "Body").sharedMaterial = bus.body;
		Views.Add<MeshRenderer> (root, "Wheels").sharedMaterial = bus.wheel;
		Views.Child (root, "HpPosition").transform.localPosition = new Vector3 (0, 2.5f, 0);
		return root;
	}

	/// <summary>
	/// The scenery of a type, one member a map (SceneChanger.index 0..3), each with its variants.
	/// </summary>
	[ResourcesView ("Skin/Tree")]
	static GameObject Skin (string path)
	{
		ItemSkin skin = new GameObject (path.Substring ("Skin/".Length)).AddComponent<ItemSkin> ();
		skin.type = skin.name;
		skin.skinList = new ItemSkinMember[4];
		for (int i = 0; i < skin.skinList.Length; i++)
			skin.skinList [i] = new ItemSkinMember {
				skinName = skin.type + i,
				skinList = new[] { Views.Child (skin.gameObject, skin.type + i) }
			};
		return skin.gameObject;
	}

	/// <summary>
	/// The first garage tip, pointing at the first-purchase gift; a tap closes it.
	/// </summary>
	[ResourcesView ("Garege_Tip1")]
	static GameObject Tip ()
	{
		GameObject root = new GameObject ("Garege_Tip1");
		Views.Text (root, "Text", "Get your gift car!");
		root.AddComponent<Button> ().onClick.AddPersistentListener<bool> (root.SetActive, false);
		return root;
	}
}
