/*
 * Runs the game without a window: builds the scene, runs one frame, replays each click argument as
 * a SendMessage call, and runs the remaining frames. It then prints the title, the scoreboard
 * rows, the player and camera positions, where the border sits and faces, whether the control
 * panels are shown, and each bot's behaviour.
 */
using System;
using System.Globalization;
using System.Linq;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Usage: [name] [seconds] [Object.Method ...]. Builds the scene, sends the clicks after the first
/// frame, plays for the seconds and prints what the screen would show.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var playerName = args.Length > 0 ? args[0] : "Player";
        // The invariant culture makes "2.5" parse the same under any machine locale; text that is
        // not a number throws.
        var seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 3f;
        Application.bundleIdentifier = "com.example.snakes";

        var scene = Scene.Build(playerName);
        EngineLoop.Run(1);
        foreach (var click in args.Skip(2))
        {
            var parts = click.Split('.');
            // An argument such as Name.Method names the scene object and the method to send; an
            // argument without a dot fails on parts[1].
            scene[parts[0]].SendMessage(parts[1]);
        }
        // One frame has already run, hence the minus one; Max keeps a time shorter than one frame
        // from giving a count of -1.
        EngineLoop.Run(Math.Max(0, (int)(seconds / EngineLoop.FrameLength) - 1));

        Console.WriteLine(scene["Title"].GetComponent<Text>().text);
        foreach (var row in scene["Scoreboard"].GetComponent<ScoreboardView>().Rows)
        {
            Console.WriteLine("  {0,-20} {1}", row.Name.text, row.Score.text);
        }
        // Single throws unless exactly one entity carries the player flag.
        var player = Pools.pool.GetEntities(Matcher.Player).Single();
        Console.WriteLine("Player {0} at {1}; camera at {2}", player.info.Name, player.position.Position, Camera.main.transform.position);
        var border = scene["VisibleBorder"].transform;
        Console.WriteLine("Border at {0}, facing {1}", border.position, border.rotation * new Vector3(1f, 0f, 0f));
        Console.WriteLine("Joystick shown: {0}; settings panel shown: {1}", scene["Joystick"].activeSelf, scene["ControlSettingsPanel"].activeSelf);
        foreach (var bot in Pools.pool.GetEntities(Matcher.AI).OrderBy(e => e.info.Id))
        {
            var behaviour = bot.isAttacking ? "attacking" : bot.isAvoidingCollision ? "avoiding" : bot.hasSearchingFood ? "searching food" : "deciding";
            Console.WriteLine("  Bot {0}: {1}", bot.info.Name, behaviour);
        }
    }
}
