/*
 * Builds the level with a 75 s timer, then runs one frame at a time until game time reaches 80 s
 * or the die or win panel shows, firing the main gun while it is in hand, picking the rifle again
 * whenever its button is active, replaying a timed walk and printing a status line every 500
 * frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Builds Game1 from the real scripts and plays a fixed run of 80 s of game time as a player would:
// the rifle held on Q, the main gun when it runs dry, a few steps with the arrow keys.
PlayerPrefs.DeleteAll();
UnityEngine.Random.InitState(7);
var player = Level.Build(75);
// Looked up right after Build while these objects are active, since Find and FindWithTag skip
// inactive ones.
var slot = GameObject.Find("weaponSlot").GetComponent<weaponSlotManage>();
var choose = GameObject.Find("weaponChoose").GetComponent<weaponChoose>();
var kills = GameObject.FindWithTag("killing").GetComponent<score>();
var hearts = GameObject.FindWithTag("pick").GetComponent<heartpickHolder>();
// panelWin starts inactive, so it is reached through the timer's field.
var win = GameObject.Find("gameTimer").GetComponent<game1Timer>().paneWin;
var rounds = new Dictionary<GameObject, Text>
{
    [slot.rifle] = slot.rifleTxt, [slot.oshi] = slot.oshiTxt, [slot.knowgun] = slot.knowgunTxt,
    [slot.machine] = slot.machineTxt, [slot.shotgun] = slot.shotgunTxt,
};
// Each key event is applied on the first frame at or after its time, at most one per frame.
var walks = new (float at, KeyCode key, bool press)[]
{
    (30, KeyCode.RightArrow, true), (33.5f, KeyCode.RightArrow, false), (34, KeyCode.LeftArrow, true),
    (37, KeyCode.LeftArrow, false), (37.1f, KeyCode.RightArrow, true), (37.2f, KeyCode.RightArrow, false),
};

// One frame first, so every script has had Awake and Start before clkRifle.
Engine.Step();
choose.clkRifle();
Engine.Press(KeyCode.Q);
int walk = 0;
while (Time.time < 80 && !player.panelDie.activeSelf && !win.activeSelf)
{
    if (slot.activeWeapon == slot.mainWeapon) slot.shootmainGun();
    if (slot.activeWeapon == slot.mainWeapon && slot.rifleshow.activeSelf) choose.clkRifle();
    if (walk < walks.Length && Time.time >= walks[walk].at)
    {
        if (walks[walk].press) Engine.Press(walks[walk].key); else Engine.Release(walks[walk].key);
        walk++;
    }
    Engine.Step();
    if (Engine.frameCount % 500 == 0)
        Console.WriteLine($"t={Time.time,4:F0}s  x={player.transform.position.x,6:F1}  life={player.curLife,3}  kills={kills.killTxt.text,-3} hearts={hearts.heartcount.text,-3} gun={slot.activeWeapon.name,-8} rounds={(rounds.TryGetValue(slot.activeWeapon, out var label) ? label.text : "-")}");
}
Console.WriteLine(win.activeSelf ? $"Level cleared at {Time.time:F0}s: win panel shown."
    : player.panelDie.activeSelf ? $"Player died: die panel shown, game paused (timeScale {Time.timeScale})." : "Time up with no panel shown.");
