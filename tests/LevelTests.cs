/*
 * Drives the level scene's GameUI through whole matches: Scenes.Level builds the scene, Host.Frame
 * and Host.Seconds advance it, and each test reads labels, panels and GlobalScripts statics back.
 * GlobalScripts.Mode serves as the outcome: 0 while playing, 1 once failed or over, 2 when paused.
 * Host.ClearScene in mid-test starts a second scene without the GameTest reset, so statics set
 * earlier carry over.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void LevelStartAppliesTheChoiceAndTheLevelThenEndsTheBrief()
    {
        // Saved choice 3 picks helicopter2 and its body, and level index 2 is shown to the player
        // as "Level3".
        PlayerPrefs.SetInt("index", 3);
        GlobalScripts.CurrLevelIndex = 2;
        GameUI game = Scenes.Level("Tank", "Tank", "Truck", "Car");
        Host.Frame();
        Assert.True(game.helicopter2.activeSelf);
        Assert.False(game.helicopter.activeSelf);
        Assert.Same(game.body2, game.body);
        Assert.True(game.snow.activeSelf);
        Assert.Equal("Level3", game.levelLabel.text);
        Assert.Equal("150", game.bulletLimitLabel.text);
        Assert.Equal("15", game.missileLimitLabel.text);
        Assert.True(game.levels[2].activeSelf);
        Assert.False(game.levels[1].activeSelf);
        Assert.Equal(3, GlobalScripts.LevelTargetCount);
        Assert.Equal(300, GlobalScripts.currEnemyHealth);
        Assert.StartsWith("Destory 1 truck and 4 tanks", game.uiLabel_other.text);
        Assert.False(game.Every_Panel.activeSelf);
        Assert.False(game.cMainCamera.activeSelf);

        // At 29.5 seconds the brief is still running, and one more second starts play. That is why
        // Playing waits 30.2 seconds.
        Host.Seconds(29.5f);
        Assert.False(game.pauseButton.activeSelf);
        Host.Seconds(1f);
        Assert.Equal(GlobalScripts.GameState.GamePlaying, GlobalScripts.gameState);
        Assert.True(game.Every_Panel.activeSelf);
        Assert.True(game.pauseButton.activeSelf);
        Assert.True(game.cMainCamera.activeSelf);
    }

    [Fact]
    public void EachLevelCountsItsOwnTargetTags()
    {
        // The counts are 1 truck, 2 cars, 4 tanks, 8 soldiers and 16 helicopters. As powers of
        // two, each expected sum can come from only one set of tags, so a level counting a wrong
        // tag gives a different number.
        string[] vehicles = new[] { "Truck" }
            .Concat(Enumerable.Repeat("Car", 2)).Concat(Enumerable.Repeat("Tank", 4))
            .Concat(Enumerable.Repeat("Soldier", 8)).Concat(Enumerable.Repeat("Helicopter", 16)).ToArray();
        // Level 0 counts trucks and cars (1 + 2), level 1 cars and tanks, level 2 tanks and
        // trucks, level 3 tanks, cars and soldiers, and level 4 helicopters alone.
        int[] expected = { 1 + 2, 2 + 4, 4 + 1, 4 + 2 + 8, 16 };
        for (int level = 0; level < 5; level++)
        {
            Host.ClearScene();
            GlobalScripts.CurrLevelIndex = level;
            Scenes.Level(vehicles);
            Host.Frame();
            Assert.Equal(expected[level], GlobalScripts.LevelTargetCount);
        }
    }

    [Fact]
    public void TalliesShowDestroyedOfTotalAndBarsFollowHealth()
    {
        GameUI game = Scenes.Level("Truck", "Truck", "Car", "Tank");
        Host.Frame();
        // The tally icons stay hidden on the first frame and appear by 1.1 seconds. The tank icon
        // stays off because no tank is placed.
        Assert.False(game.Truck.activeSelf);
        Host.Seconds(1.1f);
        Assert.Equal("[0/2]", game.truck.text);
        Assert.Equal("[0/1]", game.Cars.text);
        Assert.True(game.Truck.activeSelf);
        Assert.True(game.Car.activeSelf);
        Assert.False(game.Tank.activeSelf);
        Object.Destroy(GameObject.FindGameObjectsWithTag("Truck")[0]);
        Host.Frame();
        Assert.Equal("[1/2]", game.truck.text);

        // The test expects 250 damage to leave the player bar half full. Both bars are read after
        // ten seconds and compared to 3 and 2 decimal places.
        GlobalScripts.damage_player = 250f;
        GlobalScripts.currEnemyHealth = 150;
        Host.Seconds(10f);
        Assert.Equal(0.5, game.player_healthbar.fillAmount, 3);
        Assert.Equal(0.5, game.enemy_healthbar.fillAmount, 2);
    }

    [Fact]
    public void TimerCountsDownBlinksAndFailsAtZero()
    {
        GameUI game = Playing(0);
        // 61.5 seconds shows as "01:01": whole minutes, then whole seconds with the fraction
        // dropped.
        game.timeLimit[0] = 61.5f;
        Host.Frame();
        Assert.Equal("01:01", game.timeUILabel.text);
        // With 10 seconds left the label blinks, seen as an alpha below 1, and the warning sound
        // plays. At 0.01 seconds, two frames fail the match with "Time Over!" and stop that sound.
        game.timeLimit[0] = 10f;
        Host.Frame(5);
        Assert.True(game.timeUILabel.color.a < 1f);
        Assert.True(game.timeAudioSource.isPlaying);
        game.timeLimit[0] = 0.01f;
        Host.Frame(2);
        Assert.Equal("Time Over!", GlobalScripts.failedText);
        Assert.Equal(1, GlobalScripts.Mode);
        Assert.False(game.timeAudioSource.isPlaying);
    }

    [Fact]
    public void TimerShowsMinutesAndSeconds()
    {
        GameUI game = Playing(0);
        // 125.72 s gives 2 min 5 s. 6000.02 s gives "100:00", so minutes grow past two digits
        // instead of wrapping at an hour.
        foreach (var (seconds, shown) in new[] { (125.72f, "02:05"), (6000.02f, "100:00"), (9.52f, "00:09") })
        {
            game.timeLimit[0] = seconds;
            Host.Frame();
            Assert.Equal(shown, game.timeUILabel.text);
        }
    }

    [Fact]
    public void LevelsTwoAndThreeFailOnTheirOwnTerms()
    {
        GameUI game = Playing(3);
        game.timeLimit[3] = 50f;
        Host.Frame();
        Assert.Equal(0, GlobalScripts.Mode);
        // With one target left and the clock just above 60, the first frame keeps playing and the
        // second fails with the deployment message. At 50 seconds, before targets are set, the
        // match went on.
        GlobalScripts.LevelTargetCount = 1;
        game.timeLimit[3] = 60.01f;
        Host.Frame();
        Assert.Equal(0, GlobalScripts.Mode);
        Host.Frame();
        Assert.Equal(1, GlobalScripts.Mode);
        Assert.Equal("Time is up. Enemy deployed!", GlobalScripts.failedText);

        // Level index 2 fails at zero with its own missile message instead of "Time Over!".
        Host.ClearScene();
        game = Playing(2);
        game.timeLimit[2] = 0.01f;
        Host.Frame(2);
        Assert.Equal("You didn’t stop the long range missiles!", GlobalScripts.failedText);
    }

    [Fact]
    public void PauseFreezesTimeAndResumeRestoresPlay()
    {
        GameUI game = Playing(0);
        // Pausing sets timeScale to 0, so five seconds of host time leave timeLimit unchanged.
        // Resume_Button sets timeScale back to 1 and the clock moves again.
        game.StopFunc();
        Host.Frame();
        Assert.True(game.Pause_Panel.activeSelf);
        Assert.False(game.Every_Panel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        float left = game.timeLimit[0];
        Host.Seconds(5f);
        Assert.Equal(left, game.timeLimit[0]);

        game.Resume_Button();
        Host.Frame();
        Assert.False(game.Pause_Panel.activeSelf);
        Assert.True(game.Every_Panel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(game.timeLimit[0] < left);
    }

    [Fact]
    public void EscapePausesOnlyWhilePlaying()
    {
        GameUI game = Playing(0);
        Host.Press(KeyCode.Escape);
        Host.Frame(2);
        Assert.True(game.Pause_Panel.activeSelf);
        Assert.Equal(2, GlobalScripts.Mode);

        Host.ClearScene();
        game = Playing(0);
        // After GameOver, Mode is 1 and Escape no longer opens the pause panel.
        game.GameOver();
        Host.Frame();
        Host.Press(KeyCode.Escape);
        Host.Frame(2);
        Assert.False(game.Pause_Panel.activeSelf);
        Assert.Equal(1, GlobalScripts.Mode);
    }

    [Fact]
    public void FailureShowsTheDeadPanelAndTheGroundFailsTheMatch()
    {
        GameUI game = Playing(0);
        // level2Failure ignores an untagged trigger and fails the match at once on one tagged
        // "ground". The dead panel and camera replace the play panel a frame later.
        GameObject plane = new GameObject("Plane");
        plane.AddComponent<level2Failure>();
        GameObject water = new GameObject("Water");
        plane.SendMessage("OnTriggerEnter", water.AddComponent<BoxCollider>());
        Assert.Equal(0, GlobalScripts.Mode);
        GameObject ground = new GameObject("Ground") { tag = "ground" };
        plane.SendMessage("OnTriggerEnter", ground.AddComponent<BoxCollider>());
        Assert.Equal(1, GlobalScripts.Mode);
        Host.Frame();
        Assert.True(game.Dead_Panel.activeSelf);
        Assert.True(game.deadCamera.activeSelf);
        Assert.False(game.Every_Panel.activeSelf);
        Assert.False(game.cMainCamera.activeSelf);
    }

    [Fact]
    public void SuccessShowsTheMoneyMovesOnAndTheButtonsLoadScenes()
    {
        GameUI game = Playing(1);
        // Two frames after the success flag, the panel shows, the index advances from 1 to 2 and
        // time stops.
        GlobalScripts.Levelsuccesflag = true;
        Host.Frame(2);
        Assert.True(game.Succes_Panel.activeSelf);
        Assert.Equal("Money earned: $0", game.successMoney.text);
        Assert.Equal(2, GlobalScripts.CurrLevelIndex);
        Assert.Equal(0f, Time.timeScale);

        // Replay reloads by index, leaving loadedLevel at 2 and the name cleared. Main loads
        // "LevelSelect", Menu loads index 0, and Next_Level loads index 1, saves level_num 2 and
        // restores timeScale.
        Application.loadedLevel = 2;
        Application.loadedLevelName = "Level";
        game.Replay_Button();
        Assert.Equal(2, Application.loadedLevel);
        Assert.Null(Application.loadedLevelName);
        game.Main_Button();
        Assert.Equal("LevelSelect", Application.loadedLevelName);
        game.Menu_Button();
        Assert.Equal(0, Application.loadedLevel);
        game.Next_Level();
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(2, PlayerPrefs.GetInt("level_num"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SuccessInSceneFiveMovesOnOnceAndKeepsPlaying()
    {
        GameUI game = Playing(1, "Car");
        // In scene index 5, five frames of success advance the index only once and leave time
        // running.
        Application.loadedLevel = 5;
        GlobalScripts.Levelsuccesflag = true;
        Host.Frame(5);
        Assert.True(game.Succes_Panel.activeSelf);
        Assert.Equal(2, GlobalScripts.CurrLevelIndex);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void LastLevelShowsTheFinalPanelInsteadOfMovingOn()
    {
        // Index 4 is the last level: success shows the final panel and leaves the index at 4.
        GameUI game = Playing(4);
        GlobalScripts.Levelsuccesflag = true;
        Host.Frame();
        Assert.True(game.LastCompleate_Panel.activeSelf);
        Assert.False(game.Succes_Panel.activeSelf);
        Assert.Equal("Money earned: $0", game.successFinalMoney.text);
        Assert.Equal(4, GlobalScripts.CurrLevelIndex);
    }

    [Fact]
    public void CockpitButtonsToggleViewsFlagsSoundsAndRings()
    {
        GameUI game = Playing(0);
        // Zoom narrows the field of view from 60 to 20 and hides the body behind the overlay, and
        // a second press restores both. Inner view toggles the dashboard against the f18 model the
        // same way.
        game.Btn_Zoom();
        Assert.Equal(20f, game.mainCamera.camera.fieldOfView);
        Assert.True(game.zoomTexture.activeSelf);
        Assert.False(game.body.activeSelf);
        game.Btn_Zoom();
        Assert.Equal(60f, game.mainCamera.camera.fieldOfView);
        Assert.True(game.body.activeSelf);
        game.Btn_Inner_View();
        Assert.True(game.dashboard.activeSelf);
        Assert.False(game.f18.activeSelf);
        game.Btn_Inner_View();
        Assert.False(game.dashboard.activeSelf);

        game.ForwardButtonPress();
        game.BackwardButtonPress();
        Assert.True(GlobalScripts.forwardButtonFlag && GlobalScripts.backwardButtonFlag);
        game.ForwardButtonReleased();
        game.BackwardButtonReleased();
        Assert.False(GlobalScripts.forwardButtonFlag || GlobalScripts.backwardButtonFlag);

        game.SoundFunc(1);
        Assert.Same(game.SoundGun[1], game.audio.clip);
        Assert.True(game.audio.isPlaying);
        game.StopSoundFunc(1);
        Assert.False(game.audio.isPlaying);

        Transform ring = new GameObject("Ring").transform;
        game.ringsRemaining = 2;
        game.ShowRingDir(ring, true);
        Assert.Same(ring, game.aktRingPos);
        Assert.True(game.showRingDirection);
        game.RingPassed();
        Assert.Equal(1, game.ringsRemaining);

        // changGGFlag shows the parking gear and double collider on the next frame, and
        // landingBoxFlag hides the collider again.
        GlobalScripts.changGGFlag = true;
        Host.Frame();
        Assert.True(game.parkking_up.activeSelf);
        Assert.True(game.double_collider.activeSelf);
        GlobalScripts.landingBoxFlag = true;
        Host.Frame();
        Assert.False(game.double_collider.activeSelf);
    }
}
