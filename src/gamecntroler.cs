/*
 * Runs one gameplay level, chosen by the number saved under the PlayerPrefs key levelConditions.
 * Start hides the level root and turns off player input through ScaleChangetoZero. It then places
 * the player and sets the car limit and star times for that number, and leaves placing trigringobj
 * to the waitforlevelstart coroutine. startGame or resume_game later reveal the level through
 * ScaleChangetoOne, while btnpause and pausedelly hide it and stop time. btnmainmenu and
 * replay_game reset Time.timeScale before loading, and next_level and skip_level raise the saved
 * level and reload build index 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class gamecntroler : MonoBehaviour {
	private float h;
	public int coin;
	private float d;
	/// <summary>
	/// Refreshed every FixedUpdate with the child count of the current level root.
	/// </summary>
	public int childcount;
	public GameObject Main_player;
	public GameObject gun;
	/// <summary>
	/// Holds one root object per level, indexed by currentlevel-1, so level 1 is element 0.
	/// </summary>
	public GameObject[] levelsdata;
	public Text leveltext;
	private float carno;
	public Text bullettext;
	public GameObject timemangerobj;
	public  GameObject dialoguebox;
	public bool cam = true;
	private bool campostion;
	public bool park = true;
	public GameObject timerdialog;
	private float leveltime;
	/// <summary>
	/// These flags are set true in Start and resume_game and false in btnpause. Of them, only
	/// pausechk is read in this class.
	/// </summary>
	public bool timeoverchk;
	public bool levelcompltchk;
	public bool gameoverchk;
	public bool pausechk;
	public GameObject transparentobj;
	
	/// <summary>
	/// Set by next_level and skip_level. Endfuntion acts only while it is true and clears it.
	/// </summary>
	public bool levelscompletlist;
	public GameObject rateusdilog;
	private bool levelstartchk;
	public GameObject pausedialog;
	public GameObject gameoverdialog;
	public GameObject levlecompletedialog;
	public GameObject levleallgamecomplet;
	public GameObject timeoverdialog;
	public GameObject trigringobj;
	private int playerindex;
	public GameObject pausebtn;
	private bool lavalreplycompltchk = true;
	/// <summary>
	/// Starts true, so the delayed-start branch in Start always runs. waitforlevelstart clears it.
	/// </summary>
	private bool levelstartpending = true;

	private bool scalone = true;

	public Text TotalCars;
	private int currentlevel;
	private int total_bullets;
	private int zombie;
	// Use this for initialization
	void Start () {
		
		coin = PlayerPrefs.GetInt ("coin");
		campostion = true;
		levelscompletlist = false;
		// currentlevel must be at least 1, and levelsdata must hold at least currentlevel entries, because
		// several methods index levelsdata[currentlevel-1].
		currentlevel = PlayerPrefs.GetInt ("levelConditions");
		
		Main_player.SetActive (true);
		 timeoverchk = true ;
		 levelcompltchk = true;
		 gameoverchk  = true ;
		 pausechk = true;
		
		// This has to follow the read of currentlevel, since ScaleChangetoZero indexes levelsdata with
		// it.
		ScaleChangetoZero ();
		// This is always true here. For levels 1 to 10 the fixed spawn position below overwrites
		// the -4 x shift, so the shift only lasts for other level numbers.
		if(levelstartpending)
		{
			ScaleChangetoZero ();
			Main_player.transform.position = new Vector3(Main_player.transform.position.x-4,Main_player.transform.position.y,Main_player.transform.position.z);
			// Started with a zero wait, so trigringobj is placed by the coroutine after Start
			// returns rather than inside it.
			StartCoroutine("waitforlevelstart",0.0f);
		}
		
		// Each level sets its own spawn and GameManager.instance.limit: 3, 5, 7, 9, 10, 12, 13,
		// 15, 16 and 17 for levels 1 to 10. Levels 1, 2, 3 and 10 share a spawn, and every level
		// uses star times 60, 70 and 90. A number outside 1 to 10 matches no branch and leaves
		// limit, leveltext and the star times unchanged.
		if(currentlevel == 1)
		{
			Main_player.transform.position = new Vector3(-62.84f,32.2326f,-80.98f);
			GameManager.instance.limit = 3;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel  == 2)
		{
			Main_player.transform.position = new Vector3(-62.84f,32.2326f,-80.98f);
			GameManager.instance.limit = 5;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 3)
		{
			Main_player.transform.position = new Vector3(-62.84f,32.2326f,-80.98f);
			GameManager.instance.limit = 7;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 4)
		{
			Main_player.transform.position = new Vector3(-108.51f,44.12f,-264.29f);
			Main_player.transform.rotation = Quaternion.Euler(26.5062f,377.6358f,0);
			GameManager.instance.limit = 9;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 5)
		{
			Main_player.transform.position = new Vector3(244.32f,103f,102.29f);
			Main_player.transform.rotation = Quaternion.Euler(30.2878f,381.5213f,0);
			GameManager.instance.limit = 10;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 6)
		{
			Main_player.transform.position = new Vector3(340.83f,42f,295.68f);
			Main_player.transform.rotation = Quaternion.Euler(25.1312f,538.6263f,0);
			GameManager.instance.limit = 12;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 7)
		{
			Main_player.transform.position = new Vector3(24.3f,45f,-224f);
			GameManager.instance.limit = 13;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 8)
		{
			Main_player.transform.position = new Vector3(-341.69f,60.18f,-240.41f);
			GameManager.instance.limit = 15;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
		else if(currentlevel == 9)
		{
			Main_player.transform.position = new Vector3(-211.6f,103.16f,-50.05f);
			Main_player.transform.rotation = Quaternion.Euler(31.3193f,836.1633f,0);
			GameManager.instance.limit = 16;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}

		else if(currentlevel == 10)
		{
			Main_player.transform.position = new Vector3(-62.84f,32.2326f,-80.98f);
			GameManager.instance.limit = 17;
			leveltext.text = ""+currentlevel;
			timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
			timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
			timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;
		}
	}
	IEnumerator waitforlevelstart(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		levelstartpending = false;
		// levelstartchk is set just above the checks below, so each level check depends only on
		// currentlevel.
		levelstartchk = true;
		// Level 1 does not reactivate Main_player, which Start already activated. Every branch for
		// levels 1 to 10 unpauses audio and moves trigringobj to that level's spot.
		if(currentlevel ==1)
		{
			AudioListener.pause = false;
			trigringobj.transform.position = new Vector3(-117.23f,0.75f,-74.95f);
		}
		 if(currentlevel  == 2&&  levelstartchk)
		{
			AudioListener.pause = false;
			Main_player.SetActive(true);
			trigringobj.transform.position = new Vector3(-78.64f,0.75f,17.41f);
		}
		if(currentlevel == 3 && levelstartchk)
		{
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-55.57f,0.75f,-111.3f);
			
			
						}
		if(currentlevel == 4 && levelstartchk)
		{
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-104.8f,0.75f,-42.93f);
		}
		if(currentlevel == 5 && levelstartchk)
		{	
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-87.07f,0.75f,-48.79f);
		}
		if(currentlevel == 6 && levelstartchk)
		{	
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-78.64f,0.75f,-111.3f);
		}
		if(currentlevel == 7 && levelstartchk)
		{	
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-62.66f,0.75f,-89.21f);
		}
		if(currentlevel == 8 && levelstartchk)
		{
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-85.46f,0.75f,-80.83f);
		}
		if(currentlevel == 9)
		{
			if(levelstartchk)
			{	
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position =  new Vector3(-100.6f,1.7f,-98.79f);

			}
		}
		if(currentlevel == 10 && levelstartchk)
		{       
			Main_player.SetActive(true);
			AudioListener.pause = false;
			trigringobj.transform.position = new Vector3(-110.22f,1.7f,-47.88f);
		}
	}
	
	
	
	public void btnchoseoptn()
	{
		
	}

	void tansparenimg()
	{
		transparentobj.SetActive(true);
	}
	// Update is called once per frame
	void Update () {

		// The car count is rewritten every frame from GameManager.instance.limit, and landscape
		// orientation is forced every frame as well.
		TotalCars.text = "Cars :" + GameManager.instance.limit;
		Screen.orientation = ScreenOrientation.Landscape;
		
	}
	
	void FixedUpdate ()
	{
		childcount = levelsdata[currentlevel-1].transform.childCount;
		// The total is reserve plus clip: AmmoPack 30 and Clip 10 with AmmoIn 7 gives "Bullets : 7
		// / 40".
		total_bullets = gun.GetComponent<Gun>().AmmoPack + gun.GetComponent<Gun>().Clip;
		bullettext.text = "Bullets : " + gun.GetComponent<Gun>().AmmoIn + " / " + total_bullets;
		
	}
	
	/// <summary>
	/// Undoes ScaleChangetoZero and also unpauses audio. The pause button is brought back to scale
	/// 0.8878384 after being shrunk to zero.
	/// </summary>
	public  void ScaleChangetoOne()
	{
		levelsdata[currentlevel-1].SetActive(true);
		Main_player.GetComponent<FPSInputControllerMobile>().enabled = true;
		scalone = true;
		timerdialog.SetActive(true);
		pausebtn.SetActive(true);
		AudioListener.pause = false;
		pausebtn.transform.localScale = new Vector3(0.8878384f,0.8878384f,0.8878384f);
		pausebtn.SetActive(true);
		
	}
	/// <summary>
	/// Hides the current level root, the timer and the pause button, and disables
	/// FPSInputControllerMobile. It leaves audio alone, so callers that want silence pause
	/// AudioListener themselves.
	/// </summary>
	public void ScaleChangetoZero()
	{
		Main_player.GetComponent<FPSInputControllerMobile>().enabled = false;
		scalone = false;
		levelsdata[currentlevel-1].SetActive(false);
		timerdialog.SetActive(false);
		pausebtn.SetActive(false);
		pausebtn.transform.localScale = new Vector3(0,0,0);
		pausebtn.SetActive(false);
		
		
	}
	

	/// <summary>
	/// Time must run again at timeScale 1 before the level is reshown. Resetting pausechk lets
	/// btnpause work the next time.
	/// </summary>
	public void resume_game () //resume game
	{
		Time.timeScale = 1f;
		gameoverchk  = true ;
		levelcompltchk = true;
		timeoverchk = true ;
		
		pausechk = true;
		
		pausedialog.SetActive(false);
		
		ScaleChangetoOne ();
		AudioListener.pause = false;
	}
	
	public void  btnpause()//pause btn
	{

		// pausechk blocks a second pause until resume_game sets it back. The ad call comes before
		// the level is hidden.
		if(pausechk)
		{AdsManager.Instance.showUnityHeyzapApplovin();
			ScaleChangetoZero();
			AudioListener.pause = true;
			gameoverchk  = false ;
			levelcompltchk = false;
			
			timeoverchk = false ;
			pausechk = false;
			
			StartCoroutine("pausedelly",0.0f);

			
			
			}
	}
	
	/// <summary>
	/// Shows the pause dialog and only then freezes time with timeScale 0, once the zero-second
	/// wait resumes.
	/// </summary>
	IEnumerator pausedelly (float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		pausedialog.SetActive(true);
		Time.timeScale = 0f;
	}
	
	public void  btnmainmenu()//main menu
	{

		// Time.timeScale is global and survives scene loads, so it is reset to 1 here in case the
		// game was paused.
		Time.timeScale = 1f;
		AdsManager.Instance.ShowInterstitail();
		AudioListener.pause = true;
		ScaleChangetoZero();
		int current_level = PlayerPrefs.GetInt("levelConditions");
		PlayerPrefs.SetInt("levelConditions", current_level);
		Application.LoadLevel("Main_Menu");
	}
	
	IEnumerator mainmenuadd(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		int current_level = PlayerPrefs.GetInt("levelConditions");
		PlayerPrefs.SetInt("levelConditions", current_level);
		Application.LoadLevel("Main_Menu");
		
	}
	
	/// <summary>
	/// Saves the next level number and reloads build index 2. Unlike skip_level it does not call
	/// Endfuntion, so the Level key is not raised here.
	/// </summary>
	public void  next_level()//next level btn
	{
		int current_level = PlayerPrefs.GetInt("levelConditions");
		PlayerPrefs.SetInt("levelConditions", current_level+1);
		levelscompletlist  = true;
		

		
		Application.LoadLevel(2);
	} 
	/// <summary>
	/// Endfuntion must run before levelConditions is raised, because it compares the two keys. With
	/// Level 4 and levelConditions 4, Level becomes 5 and then levelConditions becomes 5.
	/// </summary>
	public void  skip_level()//skip level btn
	{
		levelscompletlist  = true;
		Endfuntion();
		int current_level = PlayerPrefs.GetInt("levelConditions");
		PlayerPrefs.SetInt("levelConditions", current_level+1);
		
		Application.LoadLevel(2);
	} 
	
	public void  replay_game()//replay
	{
		Time.timeScale = 1f;
		// Audio stays paused into the reloaded scene until waitforlevelstart unpauses it for
		// levels 1 to 10.
		AudioListener.pause = true;
		
		int current_level = PlayerPrefs.GetInt("levelConditions");
		PlayerPrefs.SetInt("levelConditions", current_level);
		
		Application.LoadLevel(2);
		
	}
	
	/// <summary>
	/// Raises the unlocked Level key by one only when Level is between 1 and 31 and equals the
	/// level just played. For example, Level 7 with levelConditions 7 gives 8, while
	/// levelConditions 5 leaves 7. The flag is cleared in both cases, but it stays set when Level
	/// is outside 1 to 31.
	/// </summary>
	public void Endfuntion()
	{
		if (PlayerPrefs.GetInt ("Level") >= 1 && 31 >= PlayerPrefs.GetInt ("Level") && levelscompletlist) {
			if (PlayerPrefs.GetInt ("levelConditions") == PlayerPrefs.GetInt ("Level")) {
				PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
			}
			levelscompletlist = false;
		}
	}
	
	
	public void zombieTextUpdate()
	{
	}

	/// <summary>
	/// Ends the hidden state that Start sets up, by closing the dialogue and showing the level with
	/// input turned on.
	/// </summary>
	public void startGame()
	{
		dialoguebox.SetActive(false);
		ScaleChangetoOne();
	}
}
