/*
 * Drives one mission scene's HUD and flow. Start picks the player's aircraft from saved
 * preferences, resets the shared GlobalScripts flags and calls StartLevel, which activates the
 * level, counts its tagged targets and leaves the game in the ready state. Update then counts down
 * a ready period and switches to playing through GamePlay. It also ticks the level clock,
 * refreshes the kill counters and health bars, and reacts to GlobalScripts.Mode and
 * Levelsuccesflag by showing the pause, fail or success panel once each. The button handlers
 * resume, replay or load other scenes, and they reset the same shared flags on the way.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using GssAdSdk;



public class GameUI : GssAdSdk.GSSNetworkHandlerDelegate {

    public GameObject joystick1, joystick2, dashboard, focus, snow;
    public GameObject Tank, tank2, Truck, Car, Soldier, Helicopter,f18, parking;
    public GoogleAnalyticsV3 googleAnalytics;
    public GameObject player;
    public static Vector3[] pos1;
    public bool toglStatus;
    public UILabel ttt;
    public GameObject telescope;
    public GameObject radarSystem;
    public GameObject lockedLabel;

    public UILabel failedText;
    public UILabel bulletLimitLabel;
    public UILabel missileLimitLabel;
    public UILabel levelLabel;
    public UILabel timeUILabel;
    public UILabel MoneyLabel;
    public UILabel successMoney;
    public UILabel successFinalMoney;

    public UILabel Cars, tanks, truck, helicopters,soldiers,tank2lable;
    
    public GameObject[] levels;
    public int[] bulletLimit;
    public int[] missileLimit;
    public GameObject[] nextAttack;
    /// <summary>
    /// Seconds left per level, indexed by GlobalScripts.CurrLevelIndex. Update decrements the
    /// current entry in place, so this array holds the live clock rather than a fixed limit.
    /// </summary>
    public float[] timeLimit;

    public TypewriterEffect missionTextScript;
    public GameObject typeListener;

    public bool aoudioflag1 = true;
    public bool timeGuyFlag = true;
    public GameObject deadCamera;
    public GameObject icon1, icon2, icon3;
    public GameObject parkking_down, parkking_up;
    public GameObject balloon_missileTarget;
    private int loopIndex;
    public PlayerFlighter playerFlighter;
    public UISprite player_healthbar, enemy_healthbar;
    public GameObject SoundGameOJ, SoundGameOJ1;
    private bool levelPlus;
    public GameObject uiLabel;

    public int levelAirPlaneCount;

    public GameObject  bulletButton, missileButton,bombButton;
    public GameObject playerfly;
    public GameObject missile;
    public GameObject pauseButton;

    public GameObject cMainCamera;
    public GameObject MobileCamera;

    private EnemyIndicator enemyIndicator;
    private FlightSystem flsystem;

    private PlayerController playerController;

    public GUISkin skin;
    public Texture2D Logo;
    public AudioSource timeAudioSource;
    private bool isTimeAudio = false;

    public AudioClip[] SoundGun;
    public bool aoudioflag2 = false;
    public bool stopsoundflag = false;

    AudioSource audio1;

    public GameObject Pause_Panel;
    public GameObject Dead_Panel;
    public GameObject Succes_Panel;
    public GameObject Every_Panel;
    public GameObject Speed_Panel;
    public GameObject LastCompleate_Panel;
    public UILabel berifLabel;

    public AudioSource otherAudioSource;
    public AudioClip ringPassedSound;
    public AudioClip typeSound;
    public GameObject next_bttn;

    /// <summary>
    /// Length of the ready phase in seconds. Update counts it down while the state is GameReady and
    /// calls GamePlay once it drops below zero.
    /// </summary>
    private float Logo_time = 30.0f;
    private bool logo_show_flag = true;
	
	public GameObject helicopter, helicopter1, helicopter2,helicopter3, mainCamera, zoomTexture, body, body1, body2,body3;
    public Texture  texture1, texture2, texture3;
    public GameObject double_collider;
    public UILabel uiLabel_other;

    /// <summary>
    /// Static kill totals filled by countEnemy. Static fields outlive scene loads, which is why
    /// Start zeroes them before each level.
    /// </summary>
    public static  int money, trucks, car, tank, soldier, heli;

    public GameObject sprite_logo;
	
	public GameObject jetCamera_Obj;

    private int index;

    // Use this for initialization
    void Start()
    {
      MoPubAds.hideBanner();
     

        // Runs countEnemy one second later. Until then the static totals stay at the zeros set
        // just below.
        Invoke("countEnemy", 1f);
        money = 0;
        trucks = 0;
        car = 0;
        tank = 0;
        soldier = 0;
        heli = 0;
        // Saved aircraft choice. Values 0 to 2 keep helicopter1 and only swap the texture in
        // material slot 15, while 3 and 4 switch to helicopter2 or helicopter3. Each case points
        // body at the matching body object, which the zoom and cockpit toggles hide and show. Any
        // other value leaves the scene defaults.
        index = PlayerPrefs.GetInt("index");
        
        Debug.Log("Index value is: " + index);
        if (index == 0)
        {
            helicopter2.SetActive(false);
            helicopter3.SetActive(false);
            helicopter1.renderer.materials[15].mainTexture = texture3;
            body = body1;
        }

        else if (index == 1)
        {
            helicopter2.SetActive(false);
            helicopter3.SetActive(false);
            helicopter1.renderer.materials[15].mainTexture = texture1;
            body = body1;
        }
        else if (index == 2)
        {
            helicopter2.SetActive(false);
            helicopter3.SetActive(false);
            helicopter1.renderer.materials[15].mainTexture = texture2;
            body = body1;
        }
        else if (index == 3)
        {
            helicopter.SetActive(false);
            helicopter2.SetActive(true);
            helicopter3.SetActive(false);
            body = body2;

        }
        else if (index == 4)
        {
            helicopter.SetActive(false);
            helicopter2.SetActive(false);
            helicopter3.SetActive(true);
            body = body3;

        }
        // Levels 2, 3 and 4 (zero-based) get the snow effect.
        if (GlobalScripts.CurrLevelIndex == 2 || GlobalScripts.CurrLevelIndex == 3 || GlobalScripts.CurrLevelIndex == 4)
        {
            snow.SetActive(true);
        }
        Debug.Log("Current Level is: " + GlobalScripts.CurrLevelIndex);
        Debug.Log("Current application level is: " + Application.loadedLevel);

        pos1 = new Vector3[5];


        // Keeps the label's original color so that Update can change only its alpha when blinking
        // the clock.
        timeColor = timeUILabel.color;

        double_collider.gameObject.SetActive(false);
        // The indicator is fetched before StartLevel, because StartLevel enables it and the lines
        // below use it again.
        enemyIndicator = FindObjectOfType(typeof(EnemyIndicator)) as EnemyIndicator;

        // StartLevel sets Time.timeScale to 0, but the last line of Start puts it back to 1, so
        // the ready countdown in Update still advances.
        StartLevel();
        GlobalScripts.timebombflag = false;
        GlobalScripts.inShowFlag = true;
        timeGuyFlag = true;
        GlobalScripts.weelOpenflag = true;
        levelAirPlaneCount = 0;
        GlobalScripts.changGGFlag = false;
        GlobalScripts.weapOkLocked = false;
        GlobalScripts.focusShowflag = false;
        GlobalScripts.Levelsuccesflag = false;
        GlobalScripts.Levelsuccesflag = false;
        GlobalScripts.LanddingSuccesFlag = false;
        GlobalScripts.landdingfindFlag = false;
        GameManager gm = FindObjectOfType(typeof(GameManager)) as GameManager;
        playerController = FindObjectOfType(typeof(PlayerController)) as PlayerController;

        flsystem = FindObjectOfType(typeof(FlightSystem)) as FlightSystem;

        // The indicator's hide flag is true during play and on resume; StopFunc and the pause
        // block clear it.
        enemyIndicator.IndiCatDontShowFlag = true;
        GlobalScripts.Mode = 0;
        Time.timeScale = 1f;
        Pause_Panel.SetActive(false);
    }

    public void ForwardButtonPress()
    {
        GlobalScripts.forwardButtonFlag = true;
    }

    public void ForwardButtonReleased()
    {
        GlobalScripts.forwardButtonFlag = false;
    }

    public void BackwardButtonPress()
    {
        GlobalScripts.backwardButtonFlag = true;
    }

    public void BackwardButtonReleased()
    {
        GlobalScripts.backwardButtonFlag = false;
    }

    /// <summary>
    /// Stops the briefing typing sound that StartLevel starts. GamePlay calls this when play
    /// begins.
    /// </summary>
    public void TypeSoundStop()
    {
        otherAudioSource.Stop();
        // The listener is skipped when unassigned.
        if(typeListener){
            typeListener.SetActive(false);
        }
    }

 
    

    private void countEnemy()
    {
        // Records the starting number of active objects under each tag. Update later shows
        // destroyed as this starting count minus the number still found, so the labels here begin
        // at zero destroyed.
        trucks = GameObject.FindGameObjectsWithTag("Truck").Length;
        Debug.Log(GameObject.FindGameObjectsWithTag("Truck").Length);
        car = GameObject.FindGameObjectsWithTag("Car").Length;
        Debug.Log("Cars: " + car);
        tank = GameObject.FindGameObjectsWithTag("Tank").Length;
        Debug.Log("Tanks: " + tank);
        soldier = GameObject.FindGameObjectsWithTag("Soldier").Length;
        Debug.Log("Soldiers: " + soldier);
        heli = GameObject.FindGameObjectsWithTag("Helicopter").Length;
        Debug.Log("Helicopters: " + heli);
        MoneyLabel.text = "$" + money.ToString();
       
        truck.text = "[0/" + GameObject.FindGameObjectsWithTag("Truck").Length + "]";
        Cars.text = "[0/" + GameObject.FindGameObjectsWithTag("Car").Length + "]";
        tanks.text = "[0/" + GameObject.FindGameObjectsWithTag("Tank").Length + "]";
        soldiers.text = "[0/" + GameObject.FindGameObjectsWithTag("Soldier").Length + "]";
        helicopters.text = "[0/" + GameObject.FindGameObjectsWithTag("Helicopter").Length + "]";
        tank2lable.text = "[0/" + GameObject.FindGameObjectsWithTag("Tank").Length + "]";
        Debug.Log(GameObject.FindGameObjectsWithTag("Helicopter").Length);
        // Turns on the HUD icons for the target types each level uses; level 3 also hides the
        // soldier icon.
        if (GlobalScripts.CurrLevelIndex == 0)
        {
            Truck.SetActive(true);        
            Car.SetActive(true);
        }
        else if (GlobalScripts.CurrLevelIndex == 1)
        {
            Car.SetActive(true);
            Tank.SetActive(true);
            
        }
        else if (GlobalScripts.CurrLevelIndex == 2)
        {
            Truck.SetActive(true);           
            tank2.SetActive(true);
         
        }
        else if (GlobalScripts.CurrLevelIndex == 3)
        {
           
            Car.SetActive(true);
            Tank.SetActive(true);
            Soldier.SetActive(false);
            
        }
        else if (GlobalScripts.CurrLevelIndex == 4)
        {
            Helicopter.SetActive(true);
            Car.SetActive(true);
          
            Tank.SetActive(true);
            Truck.SetActive(true);
        }
    }

    /// <summary>
    /// Formats seconds as minutes and seconds and writes the result straight into timeUILabel.
    /// Example: 125.7 truncates to 125, giving 2 minutes and 5 seconds, shown as "02:05".
    /// </summary>
    string GetTimeString(float sec)
    {
        string sTime = "00:00:00";

        int iMin = (int)sec / 60;
        int iSec = (int)sec - iMin * 60;
        int iHun = (int)((sec - (int)sec) * 100);
        string sMin, sSec, sHun;
        sHun = iHun.ToString();
        if (iHun < 10)
        {
            sHun = "0" + iHun.ToString();
        }
        sSec = iSec.ToString();
        if (iSec < 10)
        {
            sSec = "0" + iSec.ToString();
        }
        sMin = iMin.ToString();
        if (iMin < 10)
        {
            sMin = "0" + iMin.ToString();
        }
        sTime = sMin + ":" + sSec;

        timeUILabel.text = sTime;
        return sTime;
    }

    /// <summary>
    /// Toggles the zoomed scope. Turning it on hides the aircraft body, f18 and the focus mark,
    /// shows the zoom overlay and narrows the field of view from 60 to 20 degrees. A second press
    /// restores all of it.
    /// </summary>
    public void Btn_Zoom()
    {
        if (is_zoom == false)
        {
            body.SetActive(false);
            f18.SetActive(false);
            focus.SetActive(false);
            zoomTexture.SetActive(true);
            mainCamera.camera.fieldOfView = 20;
            is_zoom = true;
        }
        else
        {
            body.SetActive(true);
            f18.SetActive(true);
            focus.SetActive(true);
            zoomTexture.SetActive(false);
            mainCamera.camera.fieldOfView = 60;
            is_zoom = false;

        }
    }
    /// <summary>
    /// Toggles the cockpit view by hiding the aircraft body and f18 and showing the dashboard; a
    /// second press reverses it.
    /// </summary>
    public void Btn_Inner_View()
    {
        if (is_inner_view == false)
        {
            body.SetActive(false);
            f18.SetActive(false);
            dashboard.SetActive(true);
            is_inner_view = true;
        }
        else
        {
            body.SetActive(true);
            f18.SetActive(true);
            dashboard.SetActive(false);
            is_inner_view = false;
        }
    }
    private bool is_zoom=false;
    private bool is_inner_view = false;

    public bool showRingDirection;
    public Transform aktRingPos;
    public int ringsRemaining;
    /// <summary>
    /// Acts only when visibility changes. The ring position is taken only when turning on, so the
    /// last ring stays stored after hiding.
    /// </summary>
    public void ShowRingDir(Transform pos, bool show)
    {
        if (showRingDirection != show)
        {
            if (show)
            {
                aktRingPos = pos;
            }
            showRingDirection = show;
        }
    }

    /// <summary>
    /// Lowers the remaining ring count by one and plays the pass sound.
    /// </summary>
    public void RingPassed()
    {
        ringsRemaining--;
        otherAudioSource.PlayOneShot(ringPassedSound);
    }

    // Update is called once per frame
    bool isPanelShown;

    void Update()
    {
        // While zoom or cockpit view is on and a player is set, the aircraft models are hidden
        // again every frame.
        if (is_inner_view == true)
        {
        
            if (player != null)
            {
                body.SetActive(false);
                f18.SetActive(false);
            }
        }
        if (is_zoom == true)
        {
            if (player != null)
            {
                body.SetActive(false);
                f18.SetActive(false);
            }
        }

        MoneyLabel.text = "$" + money.ToString();
        // Destroyed count is the starting total minus the objects still active under the tag.
        // Example: 3 trucks at start with 1 left gives "[2/3]".
        truck.text = "[" + (trucks - GameObject.FindGameObjectsWithTag("Truck").Length).ToString() + "/" + trucks.ToString() + "]";
        Cars.text = "[" + (car - GameObject.FindGameObjectsWithTag("Car").Length).ToString() + "/" + car.ToString() + "]";
        tanks.text = "[" + (tank - GameObject.FindGameObjectsWithTag("Tank").Length).ToString() + "/" + tank.ToString() + "]";
        soldiers.text = "[" + (soldier - GameObject.FindGameObjectsWithTag("Soldier").Length).ToString() + "/" + soldier.ToString() + "]";
        helicopters.text = "[" + (heli - GameObject.FindGameObjectsWithTag("Helicopter").Length).ToString() + "/" + heli.ToString() + "]";
        tank2lable.text = "[" + (tank - GameObject.FindGameObjectsWithTag("Tank").Length).ToString() + "/" + tank.ToString() + "]";
        // Scene 5 only: clears isPanelShown once all targets are gone, so the panel logic below can
        // run again.
        if (Application.loadedLevel == 5)
        {
            if(GlobalScripts.LevelTargetCount == 0)
            {
               isPanelShown = false;
            
            }

        }
       
        Debug.Log(GlobalScripts.LevelTargetCount);

        // GamePlay fires on the first frame after Logo_time goes below zero. From then on the
        // state is GamePlaying, so this branch stops running.
        if (GlobalScripts.gameState == GlobalScripts.GameState.GameReady)
        {
            if (Logo_time < 0)
            {
                GamePlay();
            }
            Logo_time -= Time.deltaTime;
        }

        // Escape, which is also the Android back key in Unity, pauses only during normal play
        // (Mode 0).
        if (Input.GetKeyDown(KeyCode.Escape) && GlobalScripts.Mode == 0)
        {
                StopFunc();
            
        }

        // The lock label follows weapOkLocked every frame.
        if (GlobalScripts.weapOkLocked)
        {
            lockedLabel.SetActive(true);
        }
        else
        {
            lockedLabel.SetActive(false);
        }

        // damage_player starts at 500 in StartLevel, so 500 gives a full bar and 250 gives a half
        // bar.
        player_healthbar.fillAmount = GlobalScripts.damage_player * 0.002f;

      
        // Eases the enemy bar toward combined health over combined maximum, 100 per target.
        // Example: 3 targets at 150 total gives 150/300 = 0.5. With 0 targets it eases toward 0.
        enemy_healthbar.fillAmount = (Mathf.Lerp(enemy_healthbar.fillAmount, (float)GlobalScripts.currEnemyHealth / Mathf.Max(GlobalScripts.initEnemyCount * 100, 1), Time.deltaTime));
       
      
        //double_collider
        if (GlobalScripts.changGGFlag && !GlobalScripts.landingBoxFlag && double_collider)
        {

            // The extra collider is shown once changGGFlag is set while not on the landing box.
            // The next check hides it as soon as landingBoxFlag is set.
            double_collider.gameObject.SetActive(true);

        }
        if (GlobalScripts.landingBoxFlag && double_collider)
        {
            double_collider.gameObject.SetActive(false);

        }


        // Both parking markers appear once every target is down and changGGFlag is set; nothing
        // here hides them again.
        if (GlobalScripts.LevelTargetCount == 0 & GlobalScripts.changGGFlag)
        {
            parkking_up.gameObject.SetActive(true);
            parkking_down.gameObject.SetActive(true);
        }

        if (GlobalScripts.CurrLevelIndex == 3)
        {
            if (playerFlighter && timeLimit[GlobalScripts.CurrLevelIndex] <= 60.0f && GlobalScripts.LevelTargetCount > 0 && !isPanelShown)
            {
                GlobalScripts.failedText = "Time is up. Enemy deployed!";
                GlobalScripts.Mode = 1;

            }
        }

        // StartLevel hides the weapon buttons and clears landingBoxFlag, so they reappear on the
        // first Update.
        if (!GlobalScripts.landingBoxFlag)
        {
            bulletButton.SetActive(true);
            missileButton.SetActive(true);
        }

        // Set every frame from Mode, but the success block below can set it to true again later in
        // the same frame.
        if (GlobalScripts.Mode == 2)
        {
            GlobalScripts.focusShowflag = true;
        }
        else
        {
            GlobalScripts.focusShowflag = false;
        }

        
        // Mode 2 is pause. isPanelShown makes this block run once per pause until Resume_Button
        // clears it.
        if (GlobalScripts.Mode == 2 && GlobalScripts.Mode != 1 && ! isPanelShown)
        {
            isPanelShown = true;
            enemyIndicator.IndiCatDontShowFlag = false;
            telescope.SetActive(false);
            Every_Panel.SetActive(false);
            radarSystem.SetActive(false);
            MoPubAds.showBanner();
            MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
            icon1.SetActive(true);
		    Pause_Panel.gameObject.SetActive(true);

            GlobalScripts.inShowFlag = false;
            if (GlobalScripts.soundBool)
            {
                AudioListener.volume = 0f;
            }
            if (playerController)
            {
                playerController.Active = false;
            }
            Screen.lockCursor = false;
            // With timeScale at 0, Time.deltaTime is 0, so the level clock and ready timer hold
            // until Resume_Button sets the scale back to 1.
            Time.timeScale = 0f;

        }
        else if (GlobalScripts.Mode == 1 && !isPanelShown)
        {
            // Fail path; isPanelShown makes it run once.
            isPanelShown = true;
            // On the fail path the dead camera replaces the main camera, which is turned off; time
            // is not frozen here.
            lockedLabel.SetActive(false);
            radarSystem.SetActive(false);
            deadCamera.gameObject.SetActive(true);

            Pause_Panel.gameObject.SetActive(false);
            Every_Panel.gameObject.SetActive(false);
            Speed_Panel.gameObject.SetActive(false);
            
            telescope.SetActive(false);

            MoPubAds.showBanner();
            icon2.SetActive(true);
            Dead_Panel.gameObject.SetActive(true);
            MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
            Succes_Panel.gameObject.SetActive(false);

            GlobalScripts.inShowFlag = false;
            if (cMainCamera.transform != null)
            {
                cMainCamera.gameObject.SetActive(false);
            }
        }

        // Success, once; outside scene 5 this also freezes play and hides the HUD.
        if ((GlobalScripts.Levelsuccesflag) && !isPanelShown)
        {
            isPanelShown = true;

            // Outside scene 5, success also disables player control, frees the cursor, freezes
            // time and hides the HUD panels.
            if (Application.loadedLevel != 5)
            {

                if (playerController)
                {
                    playerController.Active = false;
                }
                Screen.lockCursor = false;


                Time.timeScale = 0f;



                Every_Panel.gameObject.SetActive(false);
                Speed_Panel.gameObject.SetActive(false);

                GlobalScripts.inShowFlag = false;

                telescope.SetActive(false);
            }

            // The last level (index 4) shows the final completion panel. Earlier levels show the
            // normal success panel and advance CurrLevelIndex so that Next_Level loads the next
            // one.
            if (GlobalScripts.CurrLevelIndex == 4)
            {
                LastCompleate_Panel.gameObject.SetActive(true);
                successFinalMoney.text = "Money earned: $" + money.ToString();
                Debug.Log(successFinalMoney.text);
            }
            else
            {
                icon3.SetActive(true);
                MoPubAds.showBanner();
                MoPubAds.showRewardVideo(MoPubAds._interstitialOnVideo);
                MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
                Succes_Panel.gameObject.SetActive(true);
                successMoney.text = "Money earned: $" + money.ToString();
                Debug.Log(successMoney.text);
                // Runs once, because isPanelShown stays true until a button resumes or reloads the
                // scene; Next_Level then saves the new index as progress.
                GlobalScripts.CurrLevelIndex++;

              
            }
            // Audio is muted only when sound is enabled; Resume_Button and Next_Level restore
            // volume 1 under the same condition.
            if (GlobalScripts.soundBool)
            {
                AudioListener.volume = 0f;
            }

            GlobalScripts.focusShowflag = true;
        }

        #region gamePlay
        if (GlobalScripts.gameState == GlobalScripts.GameState.GamePlaying)
        {
            // Out of time: sets the level's fail message and Mode 1 and stops the warning beep.
            // The fail block above then shows its panel on the next frame.
            if (timeLimit[GlobalScripts.CurrLevelIndex] <= 0.0f)
            {
                print("gggg  " + isPanelShown);
                if (GlobalScripts.CurrLevelIndex == 2)
                {
                    GlobalScripts.failedText = "You didn’t stop the long range missiles!";
                }
                else
                {
                    GlobalScripts.failedText = "Time Over!";
                }

                GlobalScripts.Mode = 1;
                timeAudioSource.Stop();
                isTimeAudio = false;

            }
            else
            {
            
                // In the last ten seconds, fadeTimer drops by 2 per second from 1 to 0 and jumps
                // back to 1, so the clock label blinks every half second. isTimeAudio makes sure
                // the beep coroutine starts only once.
                if (timeLimit[GlobalScripts.CurrLevelIndex] <= 10.0f)
                {
                    fadeTimer = Mathf.Max(fadeTimer - Time.deltaTime * 2.0f, 0.0f);
                    if (fadeTimer == 0.0f)
                    {
                        fadeTimer = 1.0f;
                    }

                    timeColor.a = fadeTimer;
                    timeUILabel.color = timeColor;
                    if (!isTimeAudio)
                    {
                        StartCoroutine(TimeLimitSound());
                        isTimeAudio = true;
                    }

                }
                // Decrements first and then redraws. GetTimeString writes the label itself, so its
                // return value is not needed here.
                timeLimit[GlobalScripts.CurrLevelIndex] -= Time.deltaTime;
                GetTimeString(timeLimit[GlobalScripts.CurrLevelIndex]);
            }

        }
        #endregion
    }

    /// <summary>
    /// Plays the warning clip three times, one second apart in scaled time.
    /// </summary>
    IEnumerator TimeLimitSound()
    {
        for (int i = 0; i < 3; ++i)
        {
            timeAudioSource.Play();
            yield return new WaitForSeconds(1.0f);
        }
    }
    //Resume button function..
    public void Resume_Button()
    {
        // Clearing isPanelShown lets the panel blocks in Update fire again. Restoring Mode 0 and
        // timeScale 1 resumes play and the countdowns.
        isPanelShown = false;
        MoPubAds.hideBanner();
        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        if (GlobalScripts.soundBool)
        {
            AudioListener.volume = 1f;
            AudioListener.pause = false;
        }
        enemyIndicator.IndiCatDontShowFlag = true;
        GlobalScripts.inShowFlag = true;
        GlobalScripts.Mode = 0;
        Time.timeScale = 1.0f;
        radarSystem.SetActive(true);
        telescope.SetActive(true);
        Pause_Panel.SetActive(false);
        MoPubAds.hideBanner();
        Every_Panel.gameObject.SetActive(true);
        Speed_Panel.gameObject.SetActive(true);
    }
    //when click MainButton or MenuButton....
    public void Main_Button()
    {
        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        // Time.timeScale is global and carries over to the next scene, and a paused or finished
        // level leaves it at 0.
        Time.timeScale = 1.0f;
        GlobalScripts.Mode = 0;
        Application.LoadLevel("LevelSelect");
    }
    public void Next_Level()
    {
        MoPubAds.hideBanner();
        if (GlobalScripts.soundBool)
        {
            AudioListener.volume = 1f;
        }
        // Shows an interstitial ad before the reload.
        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
        GlobalScripts.Levelsuccesflag = false;
        Time.timeScale = 1.0f;
        GlobalScripts.Mode = 0;
        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        Succes_Panel.SetActive(false);
       
        // Scene 1 loads with the CurrLevelIndex already advanced by the success block. The saved
        // level_num only ever grows, so replaying an earlier level keeps the higher progress.
        Application.LoadLevel(1);
        if (GlobalScripts.CurrLevelIndex > PlayerPrefs.GetInt("level_num"))
        {
            PlayerPrefs.SetInt("level_num", GlobalScripts.CurrLevelIndex);
        }
       
    }
    //when click RePlayButton....
    public void Replay_Button()
    {
        MoPubAds.hideBanner();
        MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);

        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        GlobalScripts.Levelsuccesflag = false;
        GlobalScripts.LanddingSuccesFlag = false;
        GlobalScripts.landdingfindFlag = false;
        // Reloads the current scene so that Start runs again; Start sets Time.timeScale back to 1
        // there.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Menu_Button()
    {
        icon1.SetActive(false);
        icon2.SetActive(false);
        icon3.SetActive(false);
        Application.LoadLevel(0);
    }
    public void Showdead()
    {

    }

    /// <summary>
    /// Sets Mode 2, which Update turns into the pause panel on its next frame. The ad and the speed
    /// panel change happen immediately.
    /// </summary>
    public void StopFunc()
    {
        if(Application.platform == RuntimePlatform.Android){
            MoPubAds.showBanner();
        }
        MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        enemyIndicator.IndiCatDontShowFlag = false;

        Speed_Panel.gameObject.SetActive(false);
        GlobalScripts.Mode = 2;
    }

    /// <summary>
    /// Plays the chosen SoundGun clip on this object's AudioSource; an index outside the array
    /// throws.
    /// </summary>
    public void SoundFunc(int Index)
    {
        audio.clip = SoundGun[Index];
        audio.Play();
    }

    /// <summary>
    /// Assigns the clip and then stops the source, so whatever it was playing stops whatever the
    /// Index.
    /// </summary>
    public void StopSoundFunc(int Index)
    {
        audio.clip = SoundGun[Index];
        audio.Stop();
    }

    /// <summary>
    /// Starts the level.
    /// </summary>
    public void StartLevel()
    {
        // Resets the shared per-level state and hides the combat HUD, which GamePlay shows again
        // later.
        cMainCamera.SetActive(false);
        Time.timeScale = 0.0f;
        GlobalScripts.playerOnTriggerGround = false;
        GlobalScripts.damage_player = 500f;
        GlobalScripts.landingBoxFlag = false;
        GlobalScripts.island_flag = false;
        GlobalScripts.Mode = 0;
        GlobalScripts.LevelTargetCount = 0;
       
        GlobalScripts.gameState = GlobalScripts.GameState.GameReady;
        GlobalScripts.failedText = string.Empty;
        GlobalScripts.playerFind = true;
        GlobalScripts.playerOnLand = false;
        otherAudioSource.clip = typeSound;
        otherAudioSource.Play();
        Every_Panel.gameObject.SetActive(false);
        pauseButton.SetActive(false);
        telescope.SetActive(false);
        radarSystem.SetActive(false);
        levelLabel.text = "Level" + (GlobalScripts.CurrLevelIndex + 1);

        // The level root has to be active before the tag counts below, because
        // FindGameObjectsWithTag returns only active objects.
        levels[GlobalScripts.CurrLevelIndex].SetActive(true);

        Speed_Panel.SetActive(false);

        GlobalScripts.useMissile = true;

        bulletButton.SetActive(false);
        bombButton.SetActive(false);

        missileButton.SetActive(false);

        bulletLimitLabel.text = bulletLimit[GlobalScripts.CurrLevelIndex].ToString();
        missileLimitLabel.text = missileLimit[GlobalScripts.CurrLevelIndex].ToString();
         
        // The briefing text is filled in only on Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            uiLabel_other.text = GetBerif();
        }

        if (GlobalScripts.CurrLevelIndex == 0)
        {
        }
        else if (GlobalScripts.CurrLevelIndex == 1)
        {
            GlobalScripts.landingBoxFlag = false;
        }
        else if (GlobalScripts.CurrLevelIndex == 2)
        {
            GlobalScripts.landingBoxFlag = false;
        }
        else if (GlobalScripts.CurrLevelIndex == 3)
        {
            GlobalScripts.landingBoxFlag = false;
        }
        else if (GlobalScripts.CurrLevelIndex == 4)
        {
            GlobalScripts.landingBoxFlag = false;
        }

        enemyIndicator.enabled = true;
      

        // LevelTargetCount was set to 0 above, so this branch always recounts from the tags for
        // the current level. Example: level 0 with one truck and one car gives 2 targets and an
        // enemy health pool of 200.
        if (GlobalScripts.LevelTargetCount == 0)
        {
            if (GlobalScripts.CurrLevelIndex == 0)
            {
                GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Truck").Length + GameObject.FindGameObjectsWithTag("Car").Length;
            }
            else if (GlobalScripts.CurrLevelIndex == 1)
            {
                GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Car").Length + GameObject.FindGameObjectsWithTag("Tank").Length;
            }
            else if (GlobalScripts.CurrLevelIndex == 2)
            {
                GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Tank").Length + GameObject.FindGameObjectsWithTag("Truck").Length;
            }
            else if (GlobalScripts.CurrLevelIndex == 3)
            {
                GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Tank").Length + GameObject.FindGameObjectsWithTag("Car").Length + GameObject.FindGameObjectsWithTag("Soldier").Length;
            }
            else if (GlobalScripts.CurrLevelIndex == 4)
            {
                GlobalScripts.LevelTargetCount = GameObject.FindGameObjectsWithTag("Helicopter").Length;
            }
        }
        Debug.Log("count" + GlobalScripts.LevelTargetCount);
        GlobalScripts.initEnemyCount = GlobalScripts.LevelTargetCount;
        GlobalScripts.currEnemyHealth = GlobalScripts.initEnemyCount * 100;

    }


    /// <summary>
    /// Returns the briefing text for the current level; any index above 3 gets the last level's
    /// text.
    /// </summary>
    string GetBerif()
    {
        if (GlobalScripts.CurrLevelIndex == 0)
        {
            return "Destory 1 truck and 1 armored car of enemy base within 3 minutes.";
        }
        else if (GlobalScripts.CurrLevelIndex == 1)
        {
            return "Destory 1 armored car and 2 tanks of enemy base within 4 minutes. ";
        }
        else if (GlobalScripts.CurrLevelIndex == 2)
        {
            return "Destory 1 truck and 4 tanks of enemy base within 4 minutes.";
        }
        else if (GlobalScripts.CurrLevelIndex == 3)
        {
            return "Destory 5 armored cars and 6 tanks of enemy base within 4 minutes.";
        }
        else
        {
            return "Destory 7 Helicopters 2 tanks and 1 armored cars of enemy base within 3 minutes.";
        }
    }

    /// <summary>
    /// Keys 1, 2, 3 and 5 set the level index and load the Loading scene. GetKey is true on every
    /// frame a key is held.
    /// </summary>
    private void KeyboardInput()
    {
        if (Input.GetKey(KeyCode.Alpha1))
        {
            GlobalScripts.CurrLevelIndex = 0;
            Application.LoadLevel("Loading");
        }
        if (Input.GetKey(KeyCode.Alpha2))
        {
            GlobalScripts.CurrLevelIndex = 1;
            Application.LoadLevel("Loading");
        }
        if (Input.GetKey(KeyCode.Alpha3))
        {
            GlobalScripts.CurrLevelIndex = 2;
            Application.LoadLevel("Loading");
        }
       
        if (Input.GetKey(KeyCode.Alpha5))
        {
            GlobalScripts.CurrLevelIndex = 4;
            Application.LoadLevel("Loading");
        }
    }

    /// <summary>
    /// Sets Mode 1 so that Update shows the fail panel on its next frame.
    /// </summary>
    public void GameOver()
    {
        GlobalScripts.Mode = 1;
    }

    /// <summary>
    /// Ends the ready phase: stops the typing sound, switches to GamePlaying and shows the HUD,
    /// radar, scope and main camera that StartLevel hid.
    /// </summary>
    public void GamePlay()
    {


        TypeSoundStop();
        GlobalScripts.gameState = GlobalScripts.GameState.GamePlaying;
        sprite_logo.gameObject.SetActive(false);
        Speed_Panel.SetActive(true);
        Debug.Log("Hello");
        pauseButton.SetActive(true);
        if (radarSystem)
        {
            radarSystem.SetActive(true);
        }

        telescope.SetActive(true);
        Every_Panel.gameObject.SetActive(true);

        cMainCamera.SetActive(true);
    }

    /// <summary>
    /// Alpha for the blinking clock label, cycled between 1 and 0 by Update during the last ten
    /// seconds.
    /// </summary>
    float fadeTimer = 1.0f;
    Color timeColor;

    /// <summary>
    /// A failed network call initialises the ad SDK with null, while a successful one passes the
    /// returned data.
    /// </summary>
    public override void NetworkCallFailure(string errorMsg) {
        GssAdSdk.TenlogixAds.init(null);
    }

	public override void NetworkCallSuccess(string data){
        GssAdSdk.TenlogixAds.init(data);
    }
}
