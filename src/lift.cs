using UnityEngine;

/// <summary>
/// The lift; falsecollider clears a when the player walks in.
/// </summary>
public class lift : MonoBehaviour {
	public bool a;
}
