using UnityEngine;
using System.Collections.Generic;

public partial class SimplePeopleSetter {
	/// <summary>
	/// The type shown: the name of the first renderer whose object is active, or "" when none is.
	/// </summary>
	static string GetType<T>(List<T> rendererList) where T:Renderer{
		for (int privenia = 0; privenia < rendererList.Count; privenia++) {
			if (rendererList [privenia] != null && rendererList [privenia].gameObject.activeSelf) {
				return rendererList [privenia].name;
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
		for (int privenia = 0; privenia < rendererList.Count; privenia++) {
			if (rendererList [privenia] != null && rendererList [privenia].name == typeName) {
				known = true;
			}
		}
		if (!known) {
			return;
		}
		for (int privenia = 0; privenia < rendererList.Count; privenia++) {
			if (rendererList [privenia] != null) {
				bool show = rendererList [privenia].name == typeName;
				if (rendererList [privenia].gameObject.activeSelf != show) {
					rendererList [privenia].gameObject.SetActive (show);
				}
			}
		}
	}
}
