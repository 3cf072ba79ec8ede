using UnityEngine;

/// <summary>
/// The Loading scene's script: loads the level that the menus or the level chose.
/// </summary>
public class Loading : MonoBehaviour {

	public static string LevelToLoad;

	void Start () {
		Application.LoadLevel(LevelToLoad);
	}
}
