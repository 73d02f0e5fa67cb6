/*
 * Drives Program.Main with scripted input and checks the console log it writes. Each line of input
 * is either a button method to call or a number of seconds to advance the clock. Run resets the
 * clock and redirects console input and output, so every run starts at 0 seconds. The tests then
 * match runs of log lines, or the times at which a line appeared.
 */
using UnityEngine;
using Xunit;

public class GameControlTests
{
    static string Run(string input)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        Console.SetIn(new StringReader(input));
        Time.time = 0;
        Program.Main();
        return $"{log}";
    }

    /// <summary>
    /// Keeps the lines that contain shown and takes the text before the first 's'; for example,
    /// "3s: Left spawned at (5, 0)" gives 3.
    /// </summary>
    static string Times(string log, string shown) => string.Join(" ", log.Split('\n').Where(l => l.Contains(shown)).Select(l => l.Split('s')[0]));

    [Fact]
    public void PlayButton()
    {
        var log = Run("PlayButton\nPlayButton\n14.5");
        Assert.Contains("PlayBtn PlayUp = True\n0s: InstBtn InstaShow = True\n0s: HowPlayBtn HTP = True\n0s: Texture Texture = True\n0s: Score Score = True\n0s: click plays", log);
        Assert.Equal("1 1", Times(log, "Player active = True"));
        // Over 14.5 seconds each spawner repeats at a fixed spacing: Left every 3 seconds, Right
        // every 4, Up every 5 and Down every 7.
        Assert.Equal("3 6 9 12", Times(log, "Left spawned at (5, 0)"));
        Assert.Equal("4 8 12", Times(log, "Right spawned at (-5, 0)"));
        Assert.Equal("5 10", Times(log, "Up spawned at (0, -7)"));
        Assert.Equal("7 14", Times(log, "Down spawned at (0, 7)"));
        Assert.Equal("11 14", Times(log, "Left(Clone) destroyed"));
    }

    [Fact]
    public void ShowMinus() => Assert.Equal("0.75", Times(Run("ShowMinus\n0.25\nShowMinus\n1"), "-1Show = False"));

    [Fact]
    public void LoseAnim() => Assert.Contains("Score ScoreOut = True\n0s: LoseButton LoseShow = True", Run("LoseAnim"));

    [Fact]
    public void RestartLevel() => Assert.Contains("ScoreCount deleted\n0s: scene 0 loads\n0s: Player active = False", Run("RestartLevel"));

    [Fact]
    public void Instagram() => Assert.Contains("opens https://www.instagram.com/samplestudio/\n0s: click plays", Run("Instagram"));

    [Fact]
    public void StartThrowsWhenAnObjectIsInactive()
    {
        // The empty run builds the scene, so -1Text exists and can be hidden before the second
        // GameControl starts.
        Run("");
        GameObject.Find("-1Text").SetActive(false);
        Assert.Throws<NullReferenceException>(() => new GameObject("GameControl").AddComponent<GameControl>());
    }
}
