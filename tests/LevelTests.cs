/*
 * Opens the level scenes 4 and 5, which Build gives a 60-second Timer, three spawners, Point2 and
 * point1, and drives them with wait commands of 1/30-second frames. It then checks the timer
 * display, the end-of-round panels and time scale, the best score kept, the coin and hit texts,
 * and where and when each spawner's clones appear. Clones are found by the name Instantiate gives
 * them: the placeholder car's name plus "(Clone)".
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// kept is the greater of the saved best and this round's hits: 7 replaces 5, while 9 stays
    /// above 7.
    /// </summary>
    [Theory]
    [InlineData(5, 7, 7)]
    [InlineData(9, 7, 9)]
    public void TimerEndsTheRoundAndKeepsTheBestScore(int best, int hits, int kept)
    {
        PlayerPrefs.SetInt("PlayerScore", best);
        Scenes.Open(4);
        Assert.Same(Find("Timer").GetComponent<Timer>(), Timer.Instance);
        ScoreManager.Instance.MaxHits = hits;
        // Open's frame, 300 frames of 1/30 s and the command's own frame make about ten of the 60
        // seconds, so 50 shows.
        Run("wait 10");
        Assert.Equal("50", Find("ShowTime").GetComponent<Text>().text);
        Assert.True(Shows("Player") && Shows("PanelWorking") && !Shows("GameOverPanel"));

        // This takes the total past 60 seconds, so the round is over.
        Run("wait 51");
        Assert.True(Shows("GameOverPanel"));
        Assert.False(Shows("Player") || Shows("PanelWorking"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(kept, PlayerPrefs.GetInt("PlayerScore"));
        Run("wait 5");
        Assert.Equal(1, Printed("Ad asked for"));
    }

    [Fact]
    public void ScoreDisplayShowsCoinsAndHitsAndRestoresTime()
    {
        PlayerPrefs.SetInt("TotalCoins", 1234);
        Scenes.Open(5);
        // The round ends at 61 s with timeScale at 0, as the test above checks, and Back must set
        // it back to 1.
        Run("wait 61", "click Back");
        Assert.Equal(1, Time.timeScale);
        ScoreManager.Instance.MaxHits = 3;
        Run("show");
        Assert.Equal("1234", Find("Coins").GetComponent<Text>().text);
        Assert.Equal("3", Find("texScore").GetComponent<Text>().text);
    }

    /// <summary>
    /// The car is named as Fill builds it (spawner type, "car", prefab slot number), and seconds is
    /// when its count-th clone has appeared, so two seconds earlier there is one fewer; heading is
    /// the y Euler angle.
    /// </summary>
    [Theory]
    [InlineData("DelayedPrefabSpawner car 1", 50, 3, 0, 0, 100, 0)]
    [InlineData("StaggeredPrefabSpawner car 4", 42, 2, 0, 0, 200, 0)]
    [InlineData("Point2 car 6", 45, 2, 28.9f, 5, 4419, 90)]
    [InlineData("point1 car 7", 49, 2, 214.14f, 5, 4485, 90)]
    public void SpawnersPlaceTheirCarsOnTime(string car, int seconds, int count, float x, float y, float z, float heading)
    {
        Scenes.Open(4);
        Run("wait " + (seconds - 2));
        Assert.Equal(count - 1, Clones(car).Length);
        Run("wait 2");
        GameObject[] clones = Clones(car);
        Assert.Equal(count, clones.Length);
        Assert.All(clones, clone => Assert.Equal(new Vector3(x, y, z), clone.transform.position));
        Assert.All(clones, clone => Assert.Equal(heading, clone.transform.rotation.eulerAngles.y));
    }

    [Fact]
    public void SelfPositionFlippedSpawnerFollowsItsObject()
    {
        Scenes.Open(5);
        Run("wait 6");
        // Moving the spawner between two spawns shows that each clone takes the spawner's position
        // at the moment it spawns: first (0, 0, 300), then (10, 0, 300).
        Find("SelfPositionFlippedSpawner").transform.position = new Vector3(10, 0, 300);
        Run("wait 25");
        GameObject[] clones = Clones("SelfPositionFlippedSpawner car 2");
        Assert.Equal(new[] { new Vector3(0, 0, 300), new Vector3(10, 0, 300) }, clones.Select(c => c.transform.position));
        Assert.All(clones, clone => Assert.Equal(180, clone.transform.rotation.eulerAngles.y));
    }

    static GameObject[] Clones(string car) => Engine.Objects.Where(o => o.name == car + "(Clone)").ToArray();
}
