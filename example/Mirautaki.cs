// the start: does the host's part for the scene "Mirautaki": builds it in code, runs a frame for each typed line and prints the screen.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Mirautaki
{
    /// <summary>
    /// Build sets these whenever it runs, so Play reads the screen from the objects of the scene
    /// built most recently.
    /// </summary>
    static Display display;
    static survival survival;
    static InventorySecond inventory;
    static Buttons buttons;

    public static void Main()
    {
        Play(Console.In, Console.Out);
    }

    /// <summary>
    /// Plays the scene from lines: R, Q, T, Escape, enter TAG, exit TAG, restart, quit; one frame each.
    /// </summary>
    public static void Play(TextReader input, TextWriter output)
    {
        // LoadScene looks Build up by this name, so it must be registered first or the lookup
        // throws. LoadScene clears the world before Build runs.
        SceneManager.build["Mirautaki"] = Build;
        SceneManager.LoadScene("Mirautaki");
        // The loop ends when Application.Quit sets this false or when ReadLine returns null at the
        // end of input.
        Application.isPlaying = true;
        // The loop starts with an empty line, so the first frame runs with no command or key. That
        // frame calls Start on every script and prints the opening screen. For example, input "R"
        // gives two frames, "" and then "R".
        for (var line = string.Empty; Application.isPlaying && line != null; line = input.ReadLine())
        {
            var words = line.Split(' ');
            // Only two-word lines get a target: the first active object, in creation order, with
            // that tag and a Collider. With four items, "enter item" picks the earliest one still
            // active in the world.
            var target = words.Length == 2 ? GameObject.world.FirstOrDefault(g => g.activeSelf && g.tag == words[1] && g.GetComponent<Collider>() != null) : null;
            KeyCode? key = null;
            // TryParse also accepts numbers, so "1" becomes T. IsDefined rejects numbers outside
            // the enum, such as "7".
            if (Enum.TryParse(line, out KeyCode down) && Enum.IsDefined(down))
                key = down;
            else if (line == "restart")
                buttons.Restart();
            else if (line == "quit")
                buttons.OnApplicationQuit();
            else if (target != null && (words[0] == "enter" || words[0] == "exit"))
                GameObject.Touch(survival.gameObject, target, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
            else if (line != string.Empty)
                output.WriteLine("unknown: " + line);
            // A frame runs after every line, even an unknown or empty one. The key is down only
            // during this frame.
            GameObject.Frame(key);
            // Each frame's block starts with this marker.
            output.WriteLine("-- " + line);
            output.WriteLine("interact: " + display.interactText.text);
            output.WriteLine("vehicle: " + display.VinteractText.text);
            output.WriteLine("Sean: " + display.Sean.text);
            output.WriteLine("survival: " + survival.surv.text);
            output.WriteLine("instructions: " + (display.instructs.text == string.Empty ? "closed" : "open"));
            var images = new[] { display.batterybsp, display.batterygsp, display.oilsp, display.mapsp };
            output.WriteLine("lit:" + string.Concat(images.Where(i => i.enabled).Select(i => " " + i.name)));
            // Each slot prints its isFull flag, then "/name" for every world object whose parent
            // is that slot. For example, "True/button False False" after one pickup.
            output.WriteLine("slots:" + string.Concat(inventory.slots.Select((s, i) => " " + inventory.isFull[i] + string.Concat(GameObject.world.Where(g => g.transform.parent == s.transform).Select(g => "/" + g.name)))));
            output.WriteLine("shader: " + survival.GetComponent<Renderer>().material.shader.name);
            // Lists active objects that have a Collider or a Renderer. This leaves out the canvas,
            // the slots and untouched objects. A disabled Renderer is marked "(hidden)".
            var things = GameObject.world.Where(g => g.activeSelf && (g.GetComponent<Collider>() ?? (Component)g.GetComponent<Renderer>()) != null);
            output.WriteLine("world:" + string.Concat(things.Select(g => " " + g.name + (g.GetComponent<Renderer>()?.enabled == false ? "(hidden)" : ""))));
        }
    }

    static void Build()
    {
        var canvas = new GameObject("Canvas");
        buttons = canvas.AddComponent<Buttons>();
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<SkinnedMeshRenderer>().material = new Material(Shader.Find("Standard"));
        player.AddComponent<Collider>();
        display = player.AddComponent<Display>();
        display.interactText = canvas.AddComponent<Text>();
        display.VinteractText = canvas.AddComponent<Text>();
        display.Sean = canvas.AddComponent<Text>();
        display.instructs = canvas.AddComponent<Text>();
        display.batterybsp = Slot(canvas, "batteryb");
        display.batterygsp = Slot(canvas, "batteryg");
        display.oilsp = Slot(canvas, "oil");
        display.mapsp = Slot(canvas, "map");
        survival = player.AddComponent<survival>();
        survival.surv = canvas.AddComponent<Text>();
        inventory = player.AddComponent<InventorySecond>();
        // Only three slots while four items are made, so one item can't be taken.
        inventory.slots = new[] { new GameObject("slot"), new GameObject("slot"), new GameObject("slot") };
        // isFull must match slots in length, one flag per slot by index.
        inventory.isFull = new bool[inventory.slots.Length];
        foreach (var tag in new[] { "batteryb", "batteryg", "oil", "warrior", "Sean", "vehicle" })
        {
            // Each has a Collider so a line such as "enter oil" can find it as a target.
            var thing = new GameObject(tag) { tag = tag };
            thing.AddComponent<Collider>();
        }
        // the slot's button: an asset, not in the scene
        var button = new GameObject("button");
        // Destroy removes it from the world list, so it is never listed. It can still serve as the
        // original for Instantiate, whose copies are named "button".
        GameObject.Destroy(button);
        for (var i = 0; i < 4; i++)
        {
            var item = new GameObject("item") { tag = "item" };
            item.AddComponent<Collider>();
            var pickup = item.AddComponent<Pickup>();
            pickup.invensprite = new Sprite();
            pickup.item = button;
        }
        // to see chroma item, press R
        var chroma = new GameObject("chroma");
        chroma.AddComponent<Renderer>().enabled = false;
        chroma.AddComponent<xray>();
    }

    /// <summary>
    /// The image is named so the "lit:" line can print it. It starts disabled so it shows only once
    /// lit.
    /// </summary>
    static Image Slot(GameObject canvas, string name)
    {
        var image = canvas.AddComponent<Image>();
        image.name = name;
        image.enabled = false;
        return image;
    }
}
