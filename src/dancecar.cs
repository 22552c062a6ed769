/*
 * Bobs four assigned objects with iTween. Each dance method lowers two of FL, FR, BL and BR along
 * their local y axis, and names reset on this same object as the completion callback. reset then
 * tweens all four back to their rest heights with no callback, so each dance call settles instead
 * of looping.
 */
using UnityEngine;

public class dancecar : MonoBehaviour {

	/// <summary>
	/// These are the four objects the tweens move: danceF uses FL and FR, danceB uses BL and BR,
	/// and danceL and danceR each pair one of FL/FR with one of BL/BR.
	/// </summary>
	public GameObject FL;
	public GameObject FR;
	public GameObject BR;
	public GameObject BL;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Drops FL and FR to local y -0.3. Each of the two tweens calls reset when it finishes, so
	/// reset runs twice per call.
	/// </summary>
	public void danceF()
	{
		iTween.MoveTo(FL, iTween.Hash ("y", -0.3f, "time", 1f,
			"delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
		iTween.MoveTo(FR, iTween.Hash ("y", -0.3f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
	}
	public void danceB()
	{
		iTween.MoveTo(BL, iTween.Hash ("y", -0.051f, "time", 1f,
		                       "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
		iTween.MoveTo(BR, iTween.Hash ("y", -0.051f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// Lowers FL to -0.2, shallower than the -0.3 of danceF, and BL to the same -0.051 that danceB
	/// uses. danceR mirrors this with FR and BR.
	/// </summary>
	public void danceL()
	{
		iTween.MoveTo(FL, iTween.Hash ("y", -0.2f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
		iTween.MoveTo(BL, iTween.Hash ("y", -0.051f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
	}
	public void danceR()
	{
		iTween.MoveTo(FR, iTween.Hash ("y", -0.2f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
		iTween.MoveTo(BR, iTween.Hash ("y", -0.051f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear,"oncomplete", "reset", "oncompletetarget", this.gameObject));
	}
	/// <summary>
	/// The rest heights are 0.49 for FL and FR and 0.507 for BL and BR. These tweens set no
	/// oncomplete, so the cycle ends here.
	/// </summary>
	public void reset()
	{
		iTween.MoveTo(FL, iTween.Hash ("y", 0.49f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(FR, iTween.Hash ("y", 0.49f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BL, iTween.Hash ("y", 0.507f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(BR, iTween.Hash ("y", 0.507f, "time", 1f,
		                               "delay",0f, "speed", 4f, "isLocal",true ,"easetype", iTween.EaseType.linear));
	}
}
