// The start: plays the engine's part in place of the game's scene, and turns typed button names into button presses.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
    /// <summary>
    /// Returns a snapshot array of live objects, so loops can destroy or create objects without
    /// disturbing their own iteration.
    /// </summary>
    static GameObject[] Scene() => Object.FindObjectsOfType<GameObject>();

    public static InterfaceManager Load()
    {
        // Destroys what an earlier Load left, so every call builds a fresh scene; the tests
        // relaunch this way.
        foreach (var g in Scene())
        {
            Object.Destroy(g);
        }

        // The camera's AudioSource is the one read back as music.
        new GameObject("Main Camera").AddComponent<Camera>().gameObject.AddComponent<AudioSource>();
        new GameObject("_Game").AddComponent<Game>().gameObject.AddComponent<AudioSource>();
        var ui = new GameObject("Interface").AddComponent<InterfaceManager>();
        ui.gameObject.AddComponent<AudioSource>();
        ui._AudioSettings = new AudioSettings { _ClickSounds = new[] { new AudioClip { name = "Click1" }, new AudioClip { name = "Click2" } } };
        // Each of the three groups gets one tween item that moves its panel between the default
        // start of zero and an end 20 units down.
        ui.tweenGroups = new[] { "Menu", "Game", "Tutorial" }
            .Select(n => new TweenGroup { name = n, tweens = new[] { new TweenItem { target = new GameObject(n + "Panel").transform, end = new Vector3(0, -20, 0) } } })
            .ToArray();
        new GameObject("Obstacle").AddComponent<RotatingObstacle>();
        var toggle = new GameObject("Toggle");
        toggle.AddComponent<Toggle>();
        toggle.AddComponent<ToggleTest>()._InactiveSprite = new Sprite { name = "Off" };
        var background = new GameObject("Background");
        background.transform.SetParent(toggle.transform);
        background.AddComponent<Image>().sprite = new Sprite { name = "On" };
        // Every object gets Awake before any gets Start, and the scene is read again for each
        // message, so objects created during Awake also get Start.
        foreach (var message in new[] { "Awake", "Start" })
        {
            foreach (var g in Scene())
            {
                g.SendMessage(message);
            }
        }

        return ui;
    }

    public static void Run(float seconds)
    {
        // Each step stands for a tenth of a second: Run(1) gives 10 updates, and Run(0.25) gives
        // 3, since i < 2.5 holds for 0, 1 and 2.
        Time.deltaTime = 0.1f;
        for (int i = 0; i < seconds * 10; i++)
        {
            foreach (var g in Scene())
            {
                g.SendMessage("Update");
            }
        }
    }

    public static void Main()
    {
        var ui = Load();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "Toggle")
            {
                var toggle = Object.FindObjectOfType<Toggle>();
                toggle.isOn = !toggle.isOn;
            }
            else
            {
                // Any other line must name a parameterless method of a component on the interface
                // object, or nothing happens.
                ui.gameObject.SendMessage(line);
            }

            // One second of updates per command lets tweens with the default 0.5 second speed
            // finish before the state is printed.
            Run(1);
            var music = Camera.main.audio;
            Console.WriteLine($"screen={ui.GetCurrentScreen()} running={Game.instance._IsRunning} music={music.volume} {(music.isPlaying ? "playing" : "paused")} sound={ui.audio.volume} "
                + string.Join(" ", ui.tweenGroups.Select(g => g.name + g.tweens[0].target.localPosition))
                + $" obstacle={Object.FindObjectOfType<RotatingObstacle>().transform.eulerAngles.y:0.#} toggle={Object.FindObjectOfType<Image>().sprite.name}");
        }
    }
}
