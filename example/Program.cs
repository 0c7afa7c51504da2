// Plays the engine's part for the main-menu scene: the player walks into a door trigger and the
// real mainmenu script does the rest. Usage: dotnet run --project example -- [door] [nopress]
using System;
using System.Linq;
using UnityEngine;

const float Frame = 0.02f;
string door = args.Length > 0 ? args[0] : "NewGame";
bool pressed = !(args.Length > 1 && args[1] == "nopress");

var player = new GameObject("Player");
player.AddComponent<Animation>();
player.AddComponent<Rigidbody>();
player.AddComponent<CapsuleCollider>();
var menu = player.AddComponent<mainmenu>();
menu.ActionTex = new GameObject("ActionTex").AddComponent<GUITexture>();
menu.ActionTex.enabled = false;
menu.MainCam = new GameObject("Main Camera");
menu.cyclone = new GameObject("cyclone");
var trigger = new GameObject(door).AddComponent<Collider>();

Engine.Step(Frame);
menu.ActionPressed = pressed;
player.SendMessage("OnTriggerEnter", trigger);
// Six seconds from the door to the load, and one frame more.
Engine.Step(Frame, (int)Math.Round(6 / Frame) + 1);

Console.WriteLine("door: " + door + (pressed ? ", action pressed" : ", action not pressed"));
Console.WriteLine("prompt: " + (menu.ActionTex.enabled ? "shown at y " + menu.ActionTex.transform.position.y : "hidden"));
Console.WriteLine("cyclones: " + Engine.Scene.Count(o => o.name == "cyclone(Clone)"));
Console.WriteLine("loaded: " + (Engine.LoadRequests.Count > 0 ? string.Join(", ", Engine.LoadRequests) : "nothing"));
