// Does the Unity editor's part: builds scene 0 and calls GameControl as its buttons would.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static GameControl Game;

    public static void Build()
    {
        // Each of these objects only logs what is done to it: SetBool calls on the Animator ones
        // and Play on click, which the tests read back.
        foreach (var name in new[] { "PlayBtn", "InstBtn", "Texture", "HowPlayBtn", "Score", "LoseButton", "-1Text" })
            new GameObject(name).AddComponent<Animator>();
        new GameObject("click").AddComponent<AudioSource>();
        var objects = new[] { "Player", "Left", "Right", "Up", "Down" }.Select(name => new GameObject(name)).ToArray();
        // Player starts inactive, so GameObject.Find skips it until SetActive(true) runs.
        objects[0].SetActive(false);
        // GameControl is added last because AddComponent runs its Start at once, so the objects
        // above must already exist.
        Game = new GameObject("GameControl").AddComponent<GameControl>();
        (Game.player, Game.objectLeft, Game.objectRight, Game.objectUp, Game.objectDown) = (objects[0], objects[1], objects[2], objects[3], objects[4]);
    }

    public static void Main()
    {
        SceneManager.BuildScene = Build;
        SceneManager.LoadScene(0);
        // Each input line either advances the clock by that many seconds or names a parameterless
        // public GameControl method to call.
        while (Console.ReadLine() is { } line)
        {
            if (float.TryParse(line, out var seconds))
                Time.Advance(seconds);
            else
                typeof(GameControl).GetMethod(line).Invoke(Game, null);
        }
    }
}
