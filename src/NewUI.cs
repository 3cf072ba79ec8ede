using UnityEngine;

/// <summary>
/// Menu entry to the promo panel, which every MoreGames button opens.
/// </summary>
public class NewUI : MonoBehaviour {

	public static NewUI Instance;
	public TopPullerManager TopPuller;

	void Awake () {
		Instance = this;
	}

	public void MoreGames()
	{
		TopPuller.ButtonActions("Clicking");
	}
}
