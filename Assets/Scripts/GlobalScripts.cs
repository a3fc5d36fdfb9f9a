using UnityEngine;

/// <summary>
/// Match state shared by the menu and level scenes. It is static, so it outlives a scene load;
/// GameUI resets the match part of it in Start and StartLevel.
/// </summary>
public static class GlobalScripts
{
	public enum GameState { GameReady, GamePlaying }

	public static GameState gameState;
	public static int CurrLevelIndex;// zero-based
	public static int Mode;// 0 playing, 1 failed, 2 paused
	public static string failedText;
	public static bool soundBool = true;
	public static bool Start_splash = true;// the splash shows only at first start

	public static int LevelTargetCount;
	public static int initEnemyCount;
	public static int currEnemyHealth;
	public static float damage_player;
	public static float ruler_rot_Z;

	public static bool Levelsuccesflag;
	public static bool LanddingSuccesFlag;
	public static bool landdingfindFlag;
	public static bool landingBoxFlag;
	public static bool changGGFlag;
	public static bool gloval_levelTargetOk;
	public static bool focusShowflag;
	public static bool inShowFlag;
	public static bool weapOkLocked;
	public static bool useMissile;
	public static bool timebombflag;
	public static bool weelOpenflag;
	public static bool ussflag;
	public static bool island_flag;
	public static bool playerFind;
	public static bool playerOnLand;
	public static bool playerOnTriggerGround;
	public static bool forwardButtonFlag;
	public static bool backwardButtonFlag;
}
