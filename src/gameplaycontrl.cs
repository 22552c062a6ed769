using UnityEngine;

/// <summary>
/// Holds the inspector arrays levelno and vans. Start and Update do nothing.
/// </summary>
public class gameplaycontrl : MonoBehaviour {

	public GameObject[] levelno;
	
	public GameObject[] vans;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
