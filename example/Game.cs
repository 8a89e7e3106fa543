/*
 * Drives a text-command loop over a scene held as a static list. Load rebuilds that list for a
 * named level and then sends Awake and Start to its active objects. Run applies one command,
 * advances some 0.02-second frames and prints the active objects with their text, button, position
 * and rotation. Frame sends FixedUpdate only while Time.timeScale is positive, then Update, then
 * resumes due coroutines. It reloads when Application.level was set during the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds the scenes, runs frames and takes typed commands.
public class Game
{
    static List<GameObject> scene = new();
    static string level;

    /// <summary>
    /// Objects added inactive stay in the scene but are skipped by Send and left out of Run's
    /// printed line.
    /// </summary>
    static GameObject Add(string name, bool active = true)
    {
        var o = new GameObject(name);
        o.SetActive(active);
        scene.Add(o);
        return o;
    }

    static void Send(string method, object arg = null)
    {
        foreach (var o in scene.Where(o => o.activeSelf)) o.SendMessage(method, arg);
    }

    public static void Load(string name)
    {
        level = name;
        // Clearing the pending level first keeps Frame from loading this level again at the end of
        // the next frame.
        Application.level = null;
        scene = new();
        if (name == "MainMenu") {
            Add("trigger").AddComponent<mainMTrigger>();
            var bird = Add("bird");
            bird.AddComponent<Collider>();
            bird.AddComponent<Rigidbody>();
        } else if (name == "Selection") {
            var shop = Add("shop");
            var lm = shop.AddComponent<LicenseManager>();
            var ad = shop.AddComponent<forad>();
            ad.lm = lm;
            lm.featherText = Add("feathers").AddComponent<Text>();
            lm.CashText = ad.CashText = Add("cash").AddComponent<Text>();
            lm.EntryFeeText = Add("fee").AddComponent<Text>();
            lm.notenoughcash = Add("not enough cash", false);
            // Eleven locks and eleven buttons, numbered 0 to 10; the buttons start
            // non-interactable.
            lm.locks = Enumerable.Range(0, 11).Select(i => Add("lock " + i)).ToArray();
            lm.myButtons = Enumerable.Range(0, 11).Select(i => Add("bird " + i).AddComponent<Button>()).ToArray();
            foreach (var b in lm.myButtons) b.interactable = false;
        } else {
            var p = Add("pause").AddComponent<pause>();
            p.touchMe = Add("pause button");
            p.showPauseMenu = Add("pause menu", false);
            Add("spinner").AddComponent<rotateOneWay>();
            Add("turner").AddComponent<rotateslowly>().speed = 2;
        }
        // Awake reaches every active object before any Start, and only after all references above
        // are set.
        Send("Awake");
        Send("Start");
    }

    static void Frame()
    {
        // At timeScale 0, FixedUpdate is skipped but Update still runs.
        if (Time.timeScale > 0) Send("FixedUpdate");
        Send("Update");
        MonoBehaviour.Step(0.02f);
        // A key counts as down for one frame only.
        Input.down = KeyCode.None;
        // A level requested during the frame is loaded only after the whole frame has run.
        if (Application.level != null) Load(Application.level);
    }

    // Runs one command line and returns the line printed for it.
    public static string Run(string line)
    {
        var w = line.Split(' ', 2);
        var frames = 1;
        // "key Escape" sets the key for the coming frame. "enter bird" sends OnTriggerEnter to the
        // object named trigger with the bird's Collider. "wait 0.5" gives 0.5 / 0.02 = 25 frames.
        // Any other word is sent to the active objects, with its argument as an int when it
        // parses, so "BuyMeaBird 1" passes 1.
        if (w[0] == "key") Input.down = Enum.Parse<KeyCode>(w[1]);
        else if (w[0] == "enter") scene.Find(o => o.name == "trigger").SendMessage("OnTriggerEnter", scene.Find(o => o.name == w[1]).GetComponent<Collider>());
        else if (w[0] == "wait") frames = (int)Math.Round(float.Parse(w[1]) / 0.02f);
        else Send(w[0], w.Length < 2 ? null : int.TryParse(w[1], out var n) ? n : w[1]);
        // Every command except a wait that rounds to zero runs at least one frame.
        for (var i = 0; i < frames; i++) Frame();
        // Once quit is set, it is returned instead of the scene listing.
        if (Application.quit) return "quit";
        // Buttons print as clickable only when both interactable and enabled, and bodies get "
        // held" while kinematic.
        return level + ": " + string.Join(", ", scene.Where(o => o.activeSelf).Select(o => o.name
            + (o.GetComponent<Text>() is Text t ? " " + t.text : "")
            + (o.GetComponent<Button>() is Button b ? (b.interactable && b.enabled ? " clickable" : " locked") : "")
            + (o.GetComponent<Rigidbody>() is Rigidbody r ? " at " + o.transform.position + (r.isKinematic ? " held" : "") : "")
            + (o.GetComponent<rotateOneWay>() != null || o.GetComponent<rotateslowly>() != null ? " turned " + o.transform.eulerAngles : "")));
    }

    public static void Main()
    {
        Load("MainMenu");
        // The loop stops at end of input or as soon as a command sets quit.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;) Console.WriteLine(Run(line));
    }
}
