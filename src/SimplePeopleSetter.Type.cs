using UnityEngine;
using System.Collections.Generic;

public partial class SimplePeopleSetter {
	/// <summary>
	/// The type shown: the name of the first renderer whose object is active, or "" when none is.
	/// </summary>
	static string GetType<T>(List<T> rendererList) where T:Renderer{
		for (int i = 0; i < rendererList.Count; i++) {
			if (rendererList [i] != null && rendererList [i].gameObject.activeSelf) {
				return rendererList [i].name;
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// Shows only the renderer named typeName and hides the others. An unknown name changes nothing,
	/// so a person never loses its body.
	/// </summary>
	static void SetType<T>(string typeName,List<T> rendererList) where T:Renderer{
		bool known = false;
		for (int i = 0; i < rendererList.Count; i++) {
			if (rendererList [i] != null && rendererList [i].name == typeName) {
				known = true;
			}
		}
		if (!known) {
			return;
		}
		for (int i = 0; i < rendererList.Count; i++) {
			if (rendererList [i] != null) {
				bool show = rendererList [i].name == typeName;
				if (rendererList [i].gameObject.activeSelf != show) {
					rendererList [i].gameObject.SetActive (show);
				}
			}
		}
	}
}
