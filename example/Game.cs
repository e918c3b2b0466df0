// The start: plays the engine's part, with the scenes wired as in the inspector, from typed lines.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Shared by Load, Do and the tests; loading scene 1 reassigns only over, so player and ground
    /// keep the last gameplay scene's objects.
    /// </summary>
    public static Player player;
    public static BackgroundScript ground;
    public static Restart over;

    /// <summary>
    /// Templates for the player, made with new rather than Instantiate, so they never enter
    /// GameObject.live or the reported trash list.
    /// </summary>
    static GameObject Prefab(string name) => new() { name = name, tag = "trash" };

    public static void Load(int scene)
    {
        SceneManager.LoadScene(scene);
        // Do reloads whenever requested is set, so clearing it stops the scene from being loaded
        // again after every command.
        SceneManager.requested = null;
        over = scene == 1 ? new GameObject().AddComponent<Restart>() : null;
        if (over)
        {
            over.audiosource = over.gameObject.AddComponent<AudioSource>();
            // The stub engine runs no lifecycle methods, so Start is sent by hand after wiring.
            over.gameObject.SendMessage("Start");
            return;
        }
        GameObject body = new();
        body.AddComponent<Animator>();
        body.AddComponent<Rigidbody2D>();
        player = body.AddComponent<Player>();
        player.coineffect = body.AddComponent<AudioSource>();
        player.trash = Prefab("trash");
        player.trash1 = Prefab("trash1");
        player.trash2 = Prefab("trash2");
        player.button = new();
        player.sc = new GameObject().AddComponent<Text>();
        player.sc.text = "0";
        ground = new GameObject().AddComponent<BackgroundScript>();
        ground.heart1 = new();
        ground.heart2 = new();
        ground.heart3 = new();
        body.SendMessage("Start");
        ground.gameObject.SendMessage("Start");
    }

    public static string Do(string line)
    {
        // Instantiate appends to live, so this is the oldest drop; catch and miss do nothing
        // without one.
        GameObject falling = GameObject.live.FirstOrDefault();
        if (over)
        {
            if (line == "restart") over.restart();
        }
        else if (line == "start") player.UnFreeze();
        else if (line == "pause") player.Pause();
        else if (line == "stop") Input.horizontal = 0;
        else if (line == "left") Input.horizontal = -1;
        else if (line == "right") Input.horizontal = 1;
        else if (line.StartsWith("wait ") && Time.timeScale > 0)
        {
            // Skipped while timeScale is zero; each step sends FixedUpdate and subtracts the fixed
            // 0.02 s, so wait 1 runs 50 steps, the 0.01 cutoff absorbing float drift.
            for (double t = double.Parse(line[5..]); t > 0.01; t -= Time.deltaTime)
            {
                player.gameObject.SendMessage("FixedUpdate");
            }
        }
        else if (falling && line == "catch") player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = falling.AddComponent<Collider2D>() });
        else if (falling && line == "miss") ground.gameObject.SendMessage("OnTriggerEnter2D", falling.AddComponent<Collider2D>());
        // A scene change asked for while handling this line is loaded only afterwards.
        if (SceneManager.requested is int next) Load(next);
        if (over) return "game over, music " + over.audiosource.isPlaying;
        // Hearts count through Object's bool conversion, so a null or destroyed heart is left out.
        return $"score {player.sc.text} hearts {new[] { ground.heart1, ground.heart2, ground.heart3 }.Count(h => h)} trash ["
            + string.Join(", ", GameObject.live.Select(t => t.name + " " + t.transform.position))
            + $"] timeScale {Time.timeScale} velocity {player.GetComponent<Rigidbody2D>().velocity.x} facing {player.transform.localRotation.eulerAngles.y}"
            + $" walking {player.GetComponent<Animator>().GetBool("isWalking")} button {player.button.activeSelf}";
    }

    static void Main()
    {
        Load(0);
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Do(line.Trim()));
    }
}
