// The engine's part: builds the Level scene in menu view, runs frames until the menu has settled,
// presses Play and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

const float step = 1f / 60f;
PlayerPrefs.SetInt("Menu", 0);

new GameObject("Capsule");
new GameObject("MultipurposeCameraRig");
new GameObject("TempGoat");
var menu = Place(new GameObject("MenuGUI"), 0.5f, 0.5f, 1f);
menu.AddComponent<MovingGUITextureEffect>().MenuPanel = true;
var level = new GameObject("LevelManager").AddComponent<LevelTransformationScript>();
level.MenuGUI = menu;
level.TempCamera = new GameObject("TempCamera");

var play = Button("Play", 0.7f, 0.5428572f, e => e.Play = true);
play.AddComponent<MenuButtons>().PlayButton = true;
var buttons = new[] { play, Button("RateUs", 0.55f, 0.5f, e => e.RateUs = true), Button("More", 0.4f, 0.5428572f, e => e.More = true),
    Button("Quit", 0.25f, 0.5428572f, e => e.Quit = true), Button("Music", 0.9f, 0.25f, e => e.Music = true) };

string Rest() => string.Join(" ", buttons.Select(b => $"{b.transform.position.x:F3},{b.transform.position.y:F3}x{b.transform.localScale.x:F3}"));
string last = null;
int frames = 0;
// Settled: every button shown, and nothing moved over the last ten frames.
while (frames < 1200 && !(buttons.All(b => b.activeSelf) && Rest() == last))
{
    last = Rest();
    for (int i = 0; i < 10; i++, frames++)
        Engine.Frame(step);
}

Console.WriteLine($"Menu settled after {frames} frames ({frames * step:F2} s)");
Console.WriteLine($"  {menu.name} panel at x {menu.transform.position.x:F3}, y {menu.transform.position.y:F3}");
foreach (var b in buttons)
    Console.WriteLine($"  {b.name,-6} at x {b.transform.position.x:F3}, y {b.transform.position.y:F3}, scale {b.transform.localScale.x:F3}");

Input.mousePosition = new Vector3(play.transform.position.x * Screen.width, play.transform.position.y * Screen.height);
Input.SetKey(KeyCode.Mouse0, true);
Engine.Frame(step);
Console.WriteLine($"Pressed {play.name}: PlayerPrefs Menu = {PlayerPrefs.GetInt("Menu")}, level loaded: {Application.loadedLevelName}");

static GameObject Place(GameObject go, float x, float y, float scale)
{
    go.transform.position = new Vector3(x, y, 0f);
    go.transform.localScale = new Vector3(scale, scale * 0.3f, 1f);
    return go;
}

GameObject Button(string name, float y, float scale, Action<MovingGUITextureEffect> role)
{
    var go = Place(new GameObject(name, typeof(GUITexture)), 0.8f, y, scale);
    go.transform.parent = menu.transform;
    role(go.AddComponent<MovingGUITextureEffect>());
    return go;
}
