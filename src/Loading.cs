using UnityEngine;

/// <summary>
/// The LoadingScene's script. Whoever loads "LoadingScene" sets levelName first; this scene then
/// opens that level.
/// </summary>
public class Loading : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
