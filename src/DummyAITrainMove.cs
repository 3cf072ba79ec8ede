using UnityEngine;

/// <summary>
/// An AI train: while CanMove it runs along its own forward axis at Speed per second.
/// </summary>
public class DummyAITrainMove : MonoBehaviour {

	public bool CanMove;
	public float Speed;

	void Update () {
		if(CanMove)
		{
			transform.position += transform.forward * Speed * Time.deltaTime;
		}
	}
}
