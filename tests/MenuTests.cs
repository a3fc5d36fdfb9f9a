/*
 * Checks the menu scene's Selectmanage panels, helicopter picker and level select, the ad calls
 * made at start, and the horseSelection skin shop. The shop tests build their own camera and
 * box-collider buttons. They click a button by moving the camera in front of it, so
 * Physics.Raycast finds that button.
 */
using System.IO;
using System.Linq;
using GssAdSdk;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void MenuButtonsMoveBetweenThePanels()
    {
        Selectmanage menu = Scenes.Menu();
        Host.Frame();
        menu.Play_Button();
        Assert.True(menu.panelHelicopterSelction.activeSelf);
        Assert.False(menu.panel1.activeSelf);
        menu.Btn_Back();
        Assert.True(menu.panel1.activeSelf);
        Assert.False(menu.panelHelicopterSelction.activeSelf);
        menu.Back_Button();
        Assert.True(menu.panelHelicopterSelction.activeSelf);
        Assert.False(menu.panel2.activeSelf);

        // Escape opens the exit panel and hides play, and No reverses it. Exit then Really_Exit
        // asks the application to quit.
        Host.Press(KeyCode.Escape);
        Host.Frame();
        Assert.True(menu.panelExit.activeSelf);
        Assert.False(menu.play.activeSelf);
        menu.Really_Exit_No();
        Assert.False(menu.panelExit.activeSelf);
        Assert.True(menu.play.activeSelf);
        menu.Exit_Button();
        menu.Really_Exit();
        Assert.True(Application.quitAsked);

        menu.sound_Button();
        Assert.False(GlobalScripts.soundBool);
        Assert.Equal(0f, AudioListener.volume);
        menu.sound_Button();
        Assert.True(GlobalScripts.soundBool);
        Assert.Equal(1f, AudioListener.volume);
        menu.More_Button();
        Assert.Contains("store/apps/developer", Application.openedURL);
        menu.Rate_Button();
        Assert.Contains("store/apps/details", Application.openedURL);
    }

    [Fact]
    public void ArrowsStepThroughTheHelicoptersAndNextSavesTheChoice()
    {
        Selectmanage menu = Scenes.Menu();
        Host.Frame();
        // Count starts at 0 with texture3 on materials[15]. Right steps to texture1, then
        // texture2, then counts 3 and 4 switch to helicopter2 and helicopter3. Two Lefts return to
        // count 2, the first helicopter with texture2, which Btn_Next saves as index 2.
        Material skin = menu.helicopter1.renderer.materials[15];
        Assert.Same(menu.texture3, skin.mainTexture);
        menu.Btn_Right();
        Assert.Same(menu.texture1, skin.mainTexture);
        menu.Btn_Right();
        Assert.Same(menu.texture2, skin.mainTexture);
        menu.Btn_Right();
        Assert.True(menu.helicopter2.activeSelf);
        Assert.False(menu.helicopter.activeSelf);
        menu.Btn_Right();
        Assert.True(menu.helicopter3.activeSelf);
        Assert.False(menu.helicopter2.activeSelf);
        menu.Btn_Left();
        menu.Btn_Left();
        Assert.True(menu.helicopter.activeSelf);
        Assert.False(menu.helicopter2.activeSelf);
        Assert.Same(menu.texture2, skin.mainTexture);

        menu.Btn_Next();
        Assert.Equal(2, PlayerPrefs.GetInt("index"));
        Assert.True(menu.panel2.activeSelf);
    }

    [Fact]
    public void SelectionClampsAtBothEndsAndHidesThatArrow()
    {
        Selectmanage menu = Scenes.Menu();
        Host.Frame();
        // Count clamps at 0 and 4, and the next frame hides the arrow that can go no further.
        menu.Btn_Left();
        Host.Frame();
        Assert.Equal(0, Selectmanage.count);
        Assert.False(menu.left.activeSelf);
        Assert.True(menu.right.activeSelf);
        for (int i = 0; i < 5; i++) menu.Btn_Right();
        Host.Frame();
        Assert.Equal(4, Selectmanage.count);
        Assert.True(menu.left.activeSelf);
        Assert.False(menu.right.activeSelf);
    }

    [Fact]
    public void LevelSelectShowsOpenLevelsAndStartsTheChosenOne()
    {
        PlayerPrefs.SetInt("level_num", 1);
        Selectmanage menu = Scenes.Menu();
        Host.Frame();
        menu.Btn_Next();
        // Button i (0-based) is open while i is at most level_num, and locked ones show a "c"
        // sprite. Picking an open one sets CurrLevelIndex and loads "Loading".
        Assert.Equal(new[] { "1", "2", "c3", "c4", "c5" }, menu.ubtt.Select(b => b.normalSprite));
        menu.levelselect(menu.ubtt[1]);
        Assert.Equal(1, GlobalScripts.CurrLevelIndex);
        Assert.Equal("Loading", Application.loadedLevelName);
    }

    [Fact]
    public void LevelOneAndLevelsUpToOnePastTheSavedOneAreOpen()
    {
        Selectmanage menu = Scenes.Menu();
        Host.Frame();
        menu.Btn_Next();
        // With nothing saved, only level 1 is open, and the locked second loads nothing. Btn_Next
        // refreshes the sprites, so level_num 4 opens all five.
        Assert.Equal(new[] { "1", "c2", "c3", "c4", "c5" }, menu.ubtt.Select(b => b.normalSprite));
        menu.levelselect(menu.ubtt[1]);
        Assert.Null(Application.loadedLevelName);
        menu.levelselect(menu.ubtt[0]);
        Assert.Equal("Loading", Application.loadedLevelName);

        PlayerPrefs.SetInt("level_num", 4);
        menu.Btn_Next();
        Assert.Equal(new[] { "1", "2", "3", "4", "5" }, menu.ubtt.Select(b => b.normalSprite));
        menu.levelselect(menu.ubtt[4]);
        Assert.Equal(4, GlobalScripts.CurrLevelIndex);
    }

    [Fact]
    public void AdsAreAskedForAtAwakeAndTheSdkIsSetUpOnce()
    {
        StringWriter log = new StringWriter();
        Host.log = log;
        Scenes.Menu();
        // The MoPub calls happen in Awake, before any frame, while the TenlogixAds flag is set
        // only on the first frame.
        Assert.Contains("MoPubAds.initBanner " + MoPubAds._bannerAdUnitId, log.ToString());
        Assert.Contains("MoPubAds.loadAd " + MoPubAds._interstitialOnExit, log.ToString());
        Assert.Contains("MoPubAds.requestRewardVideo " + MoPubAds._interstitialOnVideo, log.ToString());
        Assert.False(TenlogixAds.tenlogixAdsSdk_initialized);
        Host.Frame();
        Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
        // The flag is static and outlives ClearScene, so setConfig is logged once across both menu
        // scenes.
        Host.ClearScene();
        Scenes.Menu();
        Host.Frame();
        Assert.Single(log.ToString().Split('\n'), line => line.StartsWith("TenlogixAds.setConfig"));

        TenlogixAds.tenlogixAdsSdk_initialized = false;
        new GameObject("GameUI").AddComponent<GameUI>().NetworkCallSuccess("{}");
        Assert.True(TenlogixAds.tenlogixAdsSdk_initialized);
    }

    static horseSelection Shop()
    {
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        horseSelection shop = new GameObject("Shop").AddComponent<horseSelection>();
        Host.Fill(shop);
        Scenes.Skin(shop.helicopter, 2);
        // Buttons sit 2 apart at x = 2, 4, 6, 8 and z = 10, each with a 1-unit box.
        float x = 0;
        foreach (GameObject button in new[] { shop.left, shop.right, shop.next, shop.back })
        {
            button.AddComponent<BoxCollider>();
            button.transform.position = new Vector3(x += 2, 0, 10);
        }
        // The middle of the screen maps to view direction (0, 0, 1) in ScreenPointToRay.
        Host.Point(new Vector3(Screen.width / 2, Screen.height / 2, 0));
        return shop;
    }

    /// <summary>Puts the camera in front of the button, with the pointer at the screen's middle, and clicks.</summary>
    static void ClickOn(GameObject button)
    {
        // With no camera rotation, the ray runs along +z and meets this box 9.5 units out, while
        // every other button lies at least 2 units to the side.
        Camera.main.transform.position = button.transform.position - new Vector3(0, 0, 10);
        Host.Click();
        Host.Frame();
    }

    [Fact]
    public void SkinShopClicksLockBuyAndGoOn()
    {
        horseSelection shop = Shop();
        Host.Frame();
        // With nothing saved the first frame leaves 50 points, while a saved 120 in the next test
        // is kept.
        Assert.Equal(50, PlayerPrefs.GetInt("points"));
        // While skin 2 is locked, its lock and buy icons show and Next's collider is disabled, so
        // clicks pass it by.
        ClickOn(shop.right);
        Assert.Same(shop.texture1, shop.helicopter.renderer.materials[1].mainTexture);
        Assert.True(shop.lock2.activeSelf);
        Assert.True(shop.buy2.activeSelf);
        Assert.False(shop.next.GetComponent<BoxCollider>().enabled);

        // Skin 2 costs 100, so 150 drops to 50 and purchased2 becomes 1. Next then saves index 1
        // and loads "LevelSelection".
        PlayerPrefs.SetInt("points", 150);
        shop.purchase_car2();
        Assert.Equal(50, PlayerPrefs.GetInt("points"));
        Assert.Equal(1, PlayerPrefs.GetInt("purchased2"));
        Assert.False(shop.lock2.activeSelf);
        Assert.True(shop.next.GetComponent<BoxCollider>().enabled);
        ClickOn(shop.next);
        Assert.Equal(1, PlayerPrefs.GetInt("index"));
        Assert.Equal("LevelSelection", Application.loadedLevelName);

        ClickOn(shop.left);
        Assert.Same(shop.texture3, shop.helicopter.renderer.materials[1].mainTexture);
        ClickOn(shop.back);
        Assert.True(shop.panelStart.activeSelf);
        Assert.False(shop.panelHelicopterSelection.activeSelf);
    }

    [Fact]
    public void SkinShopChargesOnlyWhatThePointsCoverAndKeepsLocksUntilBought()
    {
        PlayerPrefs.SetInt("points", 120);
        horseSelection shop = Shop();
        Host.Frame();
        Assert.Equal(120, PlayerPrefs.GetInt("points"));
        ClickOn(shop.right);
        ClickOn(shop.right);
        Assert.True(shop.lock3.activeSelf);
        Assert.False(shop.lock2.activeSelf);
        Assert.False(shop.next.GetComponent<BoxCollider>().enabled);
        // 120 points don't cover skin 3, so nothing is charged and its lock stays. Skin 2 then
        // fits, leaving 20.
        shop.purchase_car3();
        Assert.Equal(120, PlayerPrefs.GetInt("points"));
        Assert.True(shop.lock3.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("purchased3"));

        shop.purchase_car2();
        Assert.Equal(20, PlayerPrefs.GetInt("points"));
        ClickOn(shop.left);
        Assert.False(shop.lock2.activeSelf);
        Assert.True(shop.next.GetComponent<BoxCollider>().enabled);
    }
}
