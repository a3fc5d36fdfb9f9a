using UnityEngine;

/// <summary>
/// The host's part of loading a scene: the objects of the menu and level scenes, laid out in code
/// with blank art. Scenes themselves are not written.
/// </summary>
public static class Scenes
{
    public static Selectmanage Menu()
    {
        Selectmanage menu = new GameObject("Menu").AddComponent<Selectmanage>();
        menu.ubtt = new UIButton[5];
        Host.Fill(menu);
        for (int i = 0; i < menu.ubtt.Length; i++) menu.ubtt[i].name = (i + 1).ToString();
        Skin(menu.helicopter1, 16);
        foreach (GameObject hidden in new[] { menu.panel2, menu.panelExit, menu.panelHelicopterSelction, menu.icon2, menu.icon3, menu.icon4 })
            hidden.SetActive(false);
        return menu;
    }

    /// <summary>The level scene for GlobalScripts.CurrLevelIndex, with a vehicle for each tag given.</summary>
    public static GameUI Level(params string[] vehicleTags)
    {
        new GameObject("EnemyIndicator").AddComponent<EnemyIndicator>();
        foreach (string tag in vehicleTags) new GameObject(tag).tag = tag;
        GameObject player = new GameObject("Player") { tag = "Player" };
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<SmoothFollow>().target = player.transform;

        GameObject hud = new GameObject("GameUI");
        hud.AddComponent<AudioSource>();
        GameUI game = hud.AddComponent<GameUI>();
        game.player = player;
        game.cMainCamera = camera;
        game.mainCamera = camera;
        game.levels = new GameObject[5];
        game.bulletLimit = new[] { 100, 150, 150, 200, 200 };
        game.missileLimit = new[] { 10, 15, 15, 20, 20 };
        game.timeLimit = new[] { 180f, 240f, 240f, 240f, 180f };
        game.SoundGun = new AudioClip[2];
        Host.Fill(game);
        Skin(game.helicopter1, 16);
        foreach (GameObject hidden in game.levels) hidden.SetActive(false);
        foreach (GameObject hidden in new[] { game.snow, game.Truck, game.Car, game.Tank, game.tank2, game.Soldier, game.Helicopter,
            game.Dead_Panel, game.Succes_Panel, game.LastCompleate_Panel, game.deadCamera, game.parkking_up, game.parkking_down,
            game.zoomTexture, game.dashboard, game.icon1, game.icon2, game.icon3 })
            hidden.SetActive(false);
        return game;
    }

    /// <summary>Gives the model a renderer with that many blank materials.</summary>
    public static void Skin(GameObject model, int slots)
    {
        Material[] materials = new Material[slots];
        for (int i = 0; i < slots; i++) materials[i] = new Material { name = "Material" + i };
        model.AddComponent<Renderer>().materials = materials;
    }
}
