using UnityEngine;

/// <summary>
/// The player's ammunition, which gamecntroler shows as AmmoIn / (AmmoPack + Clip).
/// </summary>
public class Gun : MonoBehaviour {
	public int AmmoIn;
	public int Clip;
	public int AmmoPack;
}
