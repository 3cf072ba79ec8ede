using UnityEngine;

public class vSliderRam : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance and outlives scene loads.
	/// </summary>
	public static float TrainSpeedValue;
}
