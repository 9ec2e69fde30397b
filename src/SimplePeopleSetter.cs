/*
 * Sorts this object's direct children by name into base and sub lists of SkinnedMeshRenderers,
 * records a type name for each list and a material, and can apply one material to every listed
 * renderer. InitValues runs from Unity's Reset and from the context menu. It fills the lists
 * first, because the name and material lookups that follow read them. SetMaterial stores the
 * material it is given, so a later call with no argument applies it again.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class SimplePeopleSetter : MonoBehaviour {
	public Material targetMaterial;
	public string baseTypeName;
	public List<SkinnedMeshRenderer> baseTypeItem = new List<SkinnedMeshRenderer>();
	public string subTypeName;
	public List<SkinnedMeshRenderer> subTypeItem = new List<SkinnedMeshRenderer>();

	public void Reset(){
		InitValues ();
	}

	[ContextMenu("InitValues")]
	void InitValues(){
		baseTypeItem.Clear ();
		subTypeItem.Clear ();
		for (int i = 0; i < transform.childCount; i++) {
			Transform child = this.transform.GetChild (i);
			// The "mesh_base" test must come first, because such names also start with "mesh_".
			// Case is ignored, so "Mesh_Body" goes to the sub list. A child without a
			// SkinnedMeshRenderer still adds an entry, which later loops skip as null.
			if (child.name.StartsWith ("mesh_base", System.StringComparison.OrdinalIgnoreCase)) {
				this.baseTypeItem.Add (child.GetComponent<SkinnedMeshRenderer> ());
			} else if (child.name.StartsWith ("mesh_", System.StringComparison.OrdinalIgnoreCase)) {
				this.subTypeItem.Add (child.GetComponent<SkinnedMeshRenderer> ());
			}
		}

		// InitValues does not clear the stored names, so a name already set is kept and only an
		// empty one is derived from the list.
		this.baseTypeName = this.GetBaseType ();
		this.subTypeName = this.GetSubType ();
		// Takes the base list's material, or the sub list's if the base list gives none.
		this.targetMaterial = GetMaterial<SkinnedMeshRenderer>(this.baseTypeItem);
		if (this.targetMaterial == null) {
			this.targetMaterial = SimplePeopleSetter.GetMaterial<SkinnedMeshRenderer>(this.subTypeItem);
		}
	}

	public string GetBaseType(){
		if (string.IsNullOrEmpty (this.baseTypeName)) {
			return GetType<SkinnedMeshRenderer> (this.baseTypeItem);
		} else {
			return this.baseTypeName;
		}
	}

	public void SetBaseType(string typeName){
		this.baseTypeName = typeName;
		SetType <SkinnedMeshRenderer> (typeName, this.baseTypeItem);
	}


	public string GetSubType(){
		if (string.IsNullOrEmpty (this.subTypeName)) {
			return GetType<SkinnedMeshRenderer> (this.subTypeItem);
		} else {
			return this.subTypeName;
		}
	}

	public void SetSubType(string typeName){
		this.subTypeName = typeName;
		SetType <SkinnedMeshRenderer> (typeName, this.subTypeItem);
	}

	[ContextMenu("SetMaterial")]
	public void SetMaterial(){
		this.SetMaterial (this.targetMaterial);
	}

	public void SetMaterial(Material material){
		this.targetMaterial = material;
		SetMaterial<SkinnedMeshRenderer> (material , this.baseTypeItem);
		SetMaterial<SkinnedMeshRenderer> (material , this.subTypeItem);
	}

	static void SetMaterial<T>(Material material,List<T> rendererList) where T:Renderer{
		for (int i = 0; i < rendererList.Count; i++) {
			if (rendererList [i] != null) {
				if (rendererList [i].sharedMaterial != material) {
					rendererList [i].sharedMaterial = material;
				}
			}
		}
	}

	/// <summary>
	/// Returns the shared material of the first non-null entry, even if that material is null.
	/// Returns null for an empty or all-null list.
	/// </summary>
	public static Material GetMaterial<T>(List<T> rendererList) where T:Renderer{
		for (int i = 0; i < rendererList.Count; i++) {
			if (rendererList [i] != null) {
				return rendererList [i].sharedMaterial;
			}
		}

		return null;
	}
}
