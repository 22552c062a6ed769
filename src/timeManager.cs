using UnityEngine;

/// <summary>
/// The level's star times, which gamecntroler sets for each level.
/// </summary>
public class timeManager : MonoBehaviour {
	public int firstStarTime;
	public int SecondStarTime;
	public int ThirdStarTime;
}
