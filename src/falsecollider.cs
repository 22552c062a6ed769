using UnityEngine;

public class falsecollider : MonoBehaviour {
	public GameObject lift_btn;
	public float lifts;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only an object tagged Player hides the lift button and clears a on the object named "lift".
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.tag.Equals("Player"))
		{
			lift_btn.SetActive(false);
			GameObject.Find("lift").GetComponent<lift>().a = false;

		}
	}
}
