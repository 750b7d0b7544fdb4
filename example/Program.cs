// The start: builds a menu and a level from the real components and runs their frames on the engine
// stand-in, doing the host's part (input, clicks, contacts) and no more.
using System;
using System.Linq;
using UnityEngine;

// 1. The menu.
var menu = new GameObject("menu");
menu.AddComponent<LoaderMenu>();
menu.AddComponent<ScreenControls>();
menu.AddComponent<resetprogress>();
Engine.Step();
GUI.drawn.ForEach(control => Console.WriteLine("menu draws " + control));
Click("new game");

// 2. A level: the player walks on the ground for a second, then falls off it.
new GameObject("save").AddComponent<saveprogress>().level = 2;
var player = new GameObject("player") { tag = "Player" };
player.transform.position = new Vector3(0, 1, 0);
player.AddComponent<walker2>();
var death = player.AddComponent<deathmat>();
death.minLimit = -5;
death.pstart = player.transform.position;
var ground = new GameObject("ground").AddComponent<Collider>();
var onGround = new Collision { collider = ground, contacts = new[] { new ContactPoint { normal = Vector3.up, otherCollider = ground } } };
var body = player.GetComponent<Rigidbody>();
Input.axes["Vertical"] = 1;
for (int frame = 0; frame < 50; frame++)
{
    player.SendMessage("OnCollisionStay", onGround);
    Engine.Step();
    // The solver's part: the ground holds the player at its height.
    body.velocity.y = 0;
    player.transform.position = new Vector3(player.transform.position.x, 1, player.transform.position.z);
}
Console.WriteLine("after 1 s on the ground the player is at " + player.transform.position);
float lastHeight;
int fallFrames = 0;
do
{
    lastHeight = player.transform.position.y;
    Engine.Step();
    fallFrames++;
}
while (player.transform.position.y <= lastHeight);
Console.WriteLine($"off the ground it fell for {fallFrames} frames, below {death.minLimit}; deathmat put it back at {player.transform.position}");
var exit = new GameObject("exit");
exit.AddComponent<LevelTrigger>().level = 2;
Engine.Step();
Console.WriteLine("the player enters the level's end:");
exit.SendMessage("OnTriggerEnter", player.GetComponent<CapsuleCollider>());

// 3. The menu again, with the progress saved at level 2.
Console.WriteLine("saved progress: " + PlayerPrefs.GetInt("progress"));
Click("continue");

// Clicks the middle of the button drawn last frame with this text, and runs the frame.
static void Click(string text)
{
    Rect button = GUI.drawn.First(control => control.kind == "Button" && control.text == text).rect;
    Console.WriteLine("click on " + text + ":");
    GUI.click = (button.x + button.width / 2, button.y + button.height / 2);
    Engine.Step();
}
