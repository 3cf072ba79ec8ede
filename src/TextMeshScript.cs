/*
 * Copies the Limit of the SpeedZone on ParentObj into the TextMesh on TextMeshObj, once in Start.
 */
using UnityEngine;

public class TextMeshScript : MonoBehaviour 
{
	public GameObject TextMeshObj;
	public GameObject ParentObj;
	
	void Start () 
	{
	
		TextMeshObj.gameObject.GetComponent<TextMesh>().text=ParentObj.gameObject.GetComponent<SpeedZone>().Limit.ToString();
	}
	
	void Update () {
	
	}
}
