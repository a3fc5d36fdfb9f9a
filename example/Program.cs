// The start: plays the host's part. It lays out the menu scene, presses buttons as NGUI would, and
// on the "Loading" request lays out the chosen level and runs it through the brief.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The scripts log every frame; this prints the flow instead.
Host.log = TextWriter.Null;

Selectmanage menu = Scenes.Menu();
Host.Frame();
Console.WriteLine("Menu: title panel " + Shown(menu.panel1) + ", ad SDK initialised " + GssAdSdk.TenlogixAds.tenlogixAdsSdk_initialized);
menu.Play_Button();
Console.WriteLine("Play: helicopter picker " + Shown(menu.panelHelicopterSelction));
menu.Btn_Right();
Host.Frame();
Console.WriteLine("Right: helicopter " + Selectmanage.count + " wears " + menu.helicopter1.renderer.materials[15].mainTexture.name);
menu.Btn_Next();
Console.WriteLine("Next: level select " + Shown(menu.panel2) + ", buttons " + string.Join(" ", menu.ubtt.Select(b => b.normalSprite)));
menu.levelselect(menu.ubtt[0]);
Console.WriteLine("Level 1: scene \"" + Application.loadedLevelName + "\" requested");
if (Application.loadedLevelName != "Loading") return;

Host.ClearScene();
GameUI game = Scenes.Level("Truck", "Truck", "Car");
Host.Frame();
Console.WriteLine(game.levelLabel.text + ", brief: " + game.uiLabel_other.text);
Host.Seconds(31);
Console.WriteLine("After the brief: HUD " + Shown(game.Every_Panel) + ", timer " + game.timeUILabel.text
    + ", trucks " + game.truck.text + ", cars " + game.Cars.text);
UnityEngine.Object.Destroy(GameObject.FindGameObjectsWithTag("Truck")[0]);
Host.Seconds(5);
Console.WriteLine("A truck destroyed: timer " + game.timeUILabel.text + ", trucks " + game.truck.text + ", cars " + game.Cars.text);

static string Shown(GameObject go) { return go.activeSelf ? "shown" : "hidden"; }
