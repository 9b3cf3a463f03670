using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part for the gameplay scene: builds it, then plays one round as the player would
/// and prints what the scripts did.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var scene = GamePlayScene.Build();
        var controller = scene.Controller;
        // The loading scene stores the current level before it opens the gameplay scene.
        ManagerData.Level = ManagerData.Level;
        EngineLoop.Run(0.05f);
        Console.WriteLine("Level " + ManagerData.Level + ", coins before: " + GameData.Coin());

        Console.WriteLine("-- tap to play");
        scene.TapToPlay.onClick.Invoke();
        foreach (var tile in scene.Tiles.Where(t => t.CheckNot0() > 0))
            Console.WriteLine(tile.name + " is a target with " + tile.CheckNot0() + " round enemies");
        Console.WriteLine("Targets: " + controller.ListTarget.Count + ", billboard shows " + scene.Billboard.spriteRenderer.sprite.name);

        Console.WriteLine("-- countdown");
        Sprite shown = null;
        int clipsHeard = 0;
        for (float t = 0; t < 6.5f; t += 0.05f)
        {
            EngineLoop.Run(0.05f);
            if (scene.CountDownNumber.sprite != shown)
            {
                shown = scene.CountDownNumber.sprite;
                Console.WriteLine(string.Format("{0:F2}s: shows {1}, plays {2}", Time.time, shown.name, scene.Audio.played[clipsHeard].name));
                clipsHeard = scene.Audio.played.Count;
            }
            if (controller.isStart)
            {
                Console.WriteLine(string.Format("{0:F2}s: isStart", Time.time));
                break;
            }
        }
        foreach (var tile in scene.Tiles.Where(t => !t.rigidBody.isKinematic))
            Console.WriteLine(tile.name + " fell to " + tile.transform.position + ", tag " + tile.tag);

        Console.WriteLine("-- the enemies are gone (standing in for their empty code): CheckWin");
        controller.ListTarget.Clear();
        controller.CheckWin();
        Console.WriteLine("Win fireworks: " + scene.FireWorkWin.activeSelf + ", plays " + scene.Audio.played.Last().name);
        EngineLoop.Run(1.5f);
        Console.WriteLine("Level complete panel: " + scene.LevelComplete.activeSelf + ", coins after: " + GameData.Coin());
        Application.Quit();
        Console.WriteLine("PlayerPrefs saved to " + PlayerPrefs.FilePath);
    }
}
