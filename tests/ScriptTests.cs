using System;
using System.IO;
using System.Text;
using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, the Instance fields), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    public ScriptTests()
    {
        PlayerPrefs.DeleteAll();
        // persistentDataPath is a static field, so a new folder per test keeps one test's saved
        // files out of another's checks.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    static void Launch(int checkTutorial)
    {
        // This must come before AddComponent, because DataManager's Awake reads the flag at once.
        PlayerPrefs.SetInt("CheckTutorial", checkTutorial);
        new GameObject("DataManager").AddComponent<DataManager>();
        GameObject game = new GameObject("InitGame");
        game.AddComponent<InitGame>();
        game.SendMessage("Start");
    }

    [Fact]
    public void MusicAndSoundStartOnAndKeepThePlayersChoice()
    {
        // AddComponent runs Awake, so its writes are already there to check on the next line.
        InitGame game = new GameObject("InitGame").AddComponent<InitGame>();
        Assert.Same(game, InitGame.Instance);
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        PlayerPrefs.SetInt("Music", 0);
        PlayerPrefs.SetInt("Sound", 0);
        // A second Awake after the player picked 0 must leave both at 0, not write 1 again.
        new GameObject("InitGame").AddComponent<InitGame>();
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void FirstLaunchWritesDefaultsAndMissionFiles()
    {
        Launch(0);
        Assert.Equal(35f, PlayerPrefs.GetFloat("Power2"));
        Assert.Equal(0, PlayerPrefs.GetInt("Free6"));
        Assert.Equal(1, PlayerPrefs.GetInt("LevelMission"));
        Assert.Equal(99999f, PlayerPrefs.GetFloat("Gems"));
        string path = Application.persistentDataPath;
        string[] saved = File.ReadAllLines(Path.Combine(path, "PlayerPrefs.txt"));
        Assert.Contains("Power2=35", saved);
        Assert.Contains("LevelMission=1", saved);
        for (int level = 1; level <= 23; level++)
        {
            Assert.True(File.Exists(Path.Combine(path, "ms" + level + ".txt")), "ms" + level + ".txt");
        }
        // Exactly 23 mission files are expected, ms1 through ms23.
        Assert.False(File.Exists(Path.Combine(path, "ms24.txt")));
        // ms1.txt holds Base64 text, which is trimmed, decoded as UTF-8 and split on newlines into
        // four slash-separated lines.
        string[] lines = Encoding.UTF8.GetString(Convert.FromBase64String(File.ReadAllText(Path.Combine(path, "ms1.txt")).Trim())).Split('\n');
        Assert.Equal(4, lines.Length);
        Assert.Equal("Mission1/0/2/10/击杀 10 名敌人", lines[0]);
    }

    [Fact]
    public void ReturningPlayerKeepsProgressAndWritesNoFiles()
    {
        // With the flag at 1, Gems keeping this 5 shows that no defaults were written over it.
        PlayerPrefs.SetFloat("Gems", 5);
        Launch(1);
        Assert.Equal(5f, PlayerPrefs.GetFloat("Gems"));
        Assert.Empty(Directory.GetFiles(Application.persistentDataPath, "ms*.txt"));
    }

    [Fact]
    public void OnlyTheFirstInitMoreSurvives()
    {
        // Instance is static and may still hold an object from an earlier test, so it is cleared
        // first.
        InitMore.Instance = null;
        InitMore first = new GameObject("InitMore").AddComponent<InitMore>();
        Assert.Same(first, InitMore.Instance);
        Assert.True(first.gameObject.dontDestroyOnLoad);
        InitMore second = new GameObject("InitMore").AddComponent<InitMore>();
        Assert.True(second.gameObject.destroyed);
        Assert.False(first.gameObject.destroyed);
        Assert.Same(first, InitMore.Instance);
    }

    [Fact]
    public void LedSwaysAroundItsStartAngle()
    {
        GameObject led = new GameObject("Led");
        led.transform.rotation = Quaternion.Euler(10, 20, 30);
        LedRotate rotate = led.AddComponent<LedRotate>();
        rotate.speedAngle = 3f;
        rotate.maxAngle = 12f;
        led.SendMessage("Start");
        Time.time = 0.4f;
        led.SendMessage("Update");
        Vector3 angles = led.transform.eulerAngles;
        Assert.Equal(0f, angles.x);
        Assert.Equal(0f, angles.y);
        // The sway is sin(0.4 × 3) × 12 ≈ 0.932 × 12 ≈ 11.18, so z ≈ 41.18. The start x and y of
        // 10 and 20 are expected to come back as 0.
        Assert.Equal(30 + Math.Sin(0.4 * 3) * 12, angles.z, 4);
    }
}
