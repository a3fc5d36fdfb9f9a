/*
 * Runs the menu scene: a first panel with play and exit, a helicopter picker, an exit prompt and a
 * level-selection panel, switched by turning GameObjects on and off. Awake requests the ads. Start
 * resets the picker, configures the ad SDK when it reports it is not yet initialized, and restores
 * the sound state from GlobalScripts. The static count is the picker index. Update clamps it to
 * 0..4 every frame and hides the arrow at either end, and Btn_Next saves it to PlayerPrefs
 * "index". Levels unlock from PlayerPrefs "level_num". levelselect stores a zero-based
 * GlobalScripts.CurrLevelIndex and loads the Loading scene.
 */
using System;
using UnityEngine;
using GssAdSdk;

public class Selectmanage : GSSNetworkHandlerDelegate
{
	public GameObject moreGamersListenerPrefab;
	public bool status;
	/// <summary>
	/// Set by Exit_Button while the exit prompt is open, and cleared by both of the prompt's
	/// answers.
	/// </summary>
	public bool adds=false;//if click the exit in phone
	public GameObject panel2;//Level select  
	public GameObject panel1;// first panel
	public GameObject panelExit;//Ask to exit
	public GameObject loading_Label;
	public GameObject SplashImag;
	public GameObject panelHelicopterSelction;
	
	public GameObject helicopter;
	public GameObject helicopter1;
	public GameObject helicopter2;
	public GameObject helicopter3;
	private TasharenWater tarwater;
	public UILabel uLb;
	int slEvel;
	public UIButton[] ubtt;
	public UIButton soundbt;
		// First page
		public UISprite lock_img;
		public UISprite show_img;
		public GameObject loading_Obj;
		public GameObject play,more,fb,exit;
		// last pager
		public GameObject next,back;
	public GameObject left;
	public GameObject right;
		//Icon select
		public GameObject icon1;
		public GameObject icon2;
		public GameObject icon3;
		public GameObject icon4;
	public Texture texture1;
	public Texture texture2;
	public Texture texture3;
	public string AppFireWorks;
	public string AppAD;
	public string AppAudio;

		/// <summary>
		/// Awake runs before Start, so the banner and the selection interstitial that Start shows
		/// have already been requested.
		/// </summary>
		void Awake()
		{
			MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
			MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
			MoPubAds.loadAd(MoPubAds._interstitialOnExit);
			MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
			
			
			MoPubAds.initializeRewardVideo(MoPubAds._interstitialOnVideo);
			MoPubAds.requestRewardVideo(MoPubAds._interstitialOnVideo);
		}
		void Start () {
		
			// count is static and outlives scene loads, so without this reset a return to the menu
			// would keep the last pick.
			count = 0;
		
		helicopter2.SetActive(false);
		helicopter3.SetActive(false);
		helicopter1.SetActive(true);
		// Material slot 15 gets texture3, the same texture Btn_Left applies for count 0, so the
		// picker opens on the first skin.
		helicopter1.renderer.materials[15].mainTexture = texture3;	
		// This object is passed to NetworkHandler as its delegate, and the two overrides at the
		// end of the class receive the result.
		if (!TenlogixAds.tenlogixAdsSdk_initialized)
		{
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			NetworkHandler s = new NetworkHandler(this); 
			TenlogixAds.setConfig(false,"com.solsario.stealth.helicopter.gunship.war","Stealth Helicopter Gunship War","1",s,TenlogixAds.ScreenOrientation_Landscape);
		}	
			
		MoPubAds.showBanner();
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		status=true;
			// Play_Button clears Start_splash, so the splash shows only until the player has
			// pressed Play once.
			if(!GlobalScripts.Start_splash)// If "option" is clicked 
			{
				SplashImag.gameObject.SetActive(false);
			}
				tarwater = (TasharenWater)FindObjectOfType(typeof(TasharenWater));// it for changing pfx water color
				GlobalScripts.Levelsuccesflag = false;
	// This only raises the volume; with sound off, the listener volume is left as it was.
	if(GlobalScripts.soundBool==true)
	{
		AudioListener.volume = 1;
	}
	if(GlobalScripts.soundBool==true)
	{
		soundbt.normalSprite="Sound";
	}
	else
		soundbt.normalSprite="Sound";
			
		}
		
		// Update is called once per frame
		void Update () {
			// Escape is also the Android back key, so each press reopens the exit prompt.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Exit_Button();
			}
			// Btn_Left and Btn_Right change count without bounds, so it can reach -1 or 5 for a
			// frame. For example, a Right press at 4 gives 5, which matches no branch there and is
			// clamped back to 4 here.
			if(count < 0)
			{
				count=0;
			}
			if(count > 4)
			{
				count=4;
			}
			if(count == 0)
			{
			left.SetActive(false);
			}
			if(count == 4)
			{
			right.SetActive(false);
			}
			if(count >0)
			{
			left.SetActive(true);
			}
			if(count < 4)
			{
			right.SetActive(true);
			}
		}
		// For Select the level  
		public void levelselect(UIButton uibutton)
		{
			
			// The button's name must be a number string; Convert.ToInt32 throws a FormatException
			// otherwise.
			int num=0;
			num=System.Convert.ToInt32(uibutton.name);
			// Level 1 is always open, and level n opens when level_num >= n-1. For example,
			// level_num 2 opens buttons 1 to 3. A tap on a locked button does nothing.
			if((num==1) ||(PlayerPrefs.GetInt("level_num")>=num-1))
			 {
				GlobalScripts.CurrLevelIndex=num-1;
				Level_Start();
				return;
			}
			
		}
		// For Level Start
		public void Level_Start()
		{	
			Application.LoadLevel("Loading");
		}
		//Back Button from the selection page
		public static int count=0;
		public static int curr_index=0;
		public void Back_Button()
		{
			panel2.SetActive(false);
			panel1.SetActive(false);
			panelHelicopterSelction.SetActive(true);
			icon4.SetActive(false);
			icon3.SetActive(true);
		}
		//For play the game
		public void Play_Button()
		{	
			GlobalScripts.Start_splash=false;
			panel1.SetActive(false);
			panel2.SetActive(false);
			icon1.SetActive(false);	
			icon3.SetActive(true);
			panelHelicopterSelction.SetActive(true);
		}
		//Exit from the game
		public void Exit_Button()
		{ 
			// The exit interstitial is shown only on Android, but the prompt opens on every
			// platform.
			if (Application.platform == RuntimePlatform.Android) {
				MoPubAds.showAd (MoPubAds._interstitialOnExit);
			}
			panelExit.SetActive(true);
			icon1.SetActive(false);
			icon2.SetActive(true);
			play.SetActive(false);
			fb.SetActive(false);
			exit.SetActive(false);
			more.SetActive (false);
			adds=true;
		}
		
		//Really Exit
		public void Really_Exit()
		{
			adds=false;
			// Application.Quit has no effect in the Editor.
			Application.Quit();
		}
		//Really Exit No
		public void Really_Exit_No()
		{	
			// Turns back on the first-panel buttons that Exit_Button hid.
			panelExit.SetActive(false);
			panel1.SetActive(true);
			play.SetActive(true);
			exit.SetActive(true);
			more.SetActive(true);
			fb.SetActive(true);
			icon2.SetActive(false);
			icon1.SetActive(true);
			adds=false;	
		}
		//For Sound ON/OFF
		public void sound_Button()
		{
		if(GlobalScripts.soundBool==true)
		{
			GlobalScripts.soundBool=false;
			soundbt.normalSprite="Sound";
			// AudioListener.volume is global, so 0 mutes all scene audio; turning sound on also
			// unpauses it.
			AudioListener.volume = 0;
		}
		else
		{
			GlobalScripts.soundBool=true;
			soundbt.normalSprite="Sound";
			AudioListener.volume = 1;
			AudioListener.pause = false;
		}
		}
		//For More games
		public void More_Button()
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=TheSolsario!");
		}
		public void Rate_Button()
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.solsario.stealth.helicopter.gunship.war&hl=en");
		}
		// For goto Level Selction page
		public void Btn_Next()
		{
			MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			PlayerPrefs.SetInt("index", count);
			panel1.SetActive(false);
			panelHelicopterSelction.SetActive(false);
			icon3.SetActive(false);
			icon4.SetActive(true);
			panel2.SetActive(true);
			// Buttons 0..level_num get their number as the sprite, and the rest up to index 4 get
			// a "c" sprite. For example, level_num 1 gives "1" and "2", then "c3", "c4" and "c5".
			for(int i=0;i<(PlayerPrefs.GetInt("level_num"))+1;i++)
			{
			ubtt[i].normalSprite=""+(i+1).ToString();
			Debug.Log("unlck level");
			}
			Debug.Log(PlayerPrefs.GetInt("level_num"));
			for(int i=PlayerPrefs.GetInt("level_num");i<4;i++)
			{
				Debug.Log("Lock level");
				ubtt[i+1].normalSprite="c"+(i+2).ToString();
				
			}
		}
		//for Back in Level Selction
		public void Btn_Back()
		{
			icon3.SetActive(false);
			icon1.SetActive(true);
			panel2.SetActive(false);
			panelHelicopterSelction.SetActive(false);
			panel1.SetActive(true);
		}
		// For select the previous helicopter
		public void Btn_Left()
		{
			// Counts 0 to 2 show the base model with texture3, texture1 or texture2 on slot 15;
			// count 3 shows helicopter2, and count 4 shows helicopter3.
			curr_index = count;	
			Debug.Log("Value of count before: " + count);
			count--;
			Debug.Log("Value of count after: " + count);
			
			if(count==1)
			{
				helicopter.SetActive(true);
			helicopter1.renderer.materials[15].mainTexture = texture1;
			helicopter2.SetActive(false);
			helicopter3.SetActive(false);
			}
			else if(count==2)
			{
				helicopter.SetActive(true);
			helicopter1.renderer.materials[15].mainTexture = texture2;
			helicopter2.SetActive(false);
			helicopter3.SetActive(false);
			}
			else if(count==0)
			{
				helicopter.SetActive(true);
			helicopter1.renderer.materials[15].mainTexture = texture3;
			helicopter2.SetActive(false);
			helicopter3.SetActive(false);
			}
			else if(count==3)
			{
			helicopter.SetActive(false);
			helicopter2.SetActive(true);
			helicopter3.SetActive(false);
			}
			else if(count==4)
			{
			helicopter.SetActive(false);
			helicopter2.SetActive(false);
			helicopter3.SetActive(true);
			}
		}
		// For select next helicopter
		public void Btn_Right()
		{
			curr_index = count;
			Debug.Log("Value of count before: " + count);
			count++;
			Debug.Log("Value of count after: " + count);
			// Moving right from 0 or 1 leaves the base model active, so counts 1 and 2 only swap
			// the texture.
			if(count==1)
			{
			helicopter1.renderer.materials[15].mainTexture = texture1;
			}
			else if(count==2)
			{
			helicopter1.renderer.materials[15].mainTexture = texture2;
			}
			else if(count==0)
			{
			helicopter1.renderer.materials[15].mainTexture = texture3;
			 Debug.Log(helicopter.renderer.materials[1].name);
			}
			else if(count==3)
			{
			helicopter.SetActive(false);
			helicopter2.SetActive(true);
			helicopter3.SetActive(false);
			}
			else if(count==4)
			{
			helicopter.SetActive(false);
			helicopter2.SetActive(false);
			helicopter3.SetActive(true);
			}
		}
		 #region MainFunc
    private void onModuleFailedEvent()
    {
        
    }


    #endregion

    #region NetworkFunctions
    public override void NetworkCallFailure(string errorMsg)
    {
        // A failure passes null to init, and a success passes the response text through.
        TenlogixAds.init(null);
    }

    public override void NetworkCallSuccess(string data)
    {
        TenlogixAds.init(data);
    }

    #endregion
	}
