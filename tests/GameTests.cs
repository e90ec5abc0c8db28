/*
 * Rebuilds the example scene with Program.Load and drives it one second per step, checking that
 * victims appear, wander and are taken, and that touched enemies are removed and counted.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// An empty line matches no tag and leaves the Vertical axis at 0.
    /// </summary>
    static void Play(int seconds, string line = "")
    {
        for (int i = 0; i < seconds; i++)
            Program.Play(line);
    }

    [Fact]
    public void VictimsSpawnBehindThePlayerAndWander()
    {
        Program.Load();
        Play(10);
        Assert.Empty(Object.FindObjectsOfType<Victim>());
        Play(1);
        var victim = Assert.Single(Object.FindObjectsOfType<Victim>()).transform;
        var x = victim.localPosition.x;
        var quest = GameObject.scene.Find(g => g.tag == "Quest");
        Assert.InRange(x, -5, -3);
        Assert.True(quest.activeSelf);
        Play(10);
        Assert.Single(Object.FindObjectsOfType<Victim>());
        Assert.NotEqual(x, victim.localPosition.x);
        Assert.False(quest.activeSelf);
    }

    [Fact]
    public void YoyoBeatsEnemiesAndTakesVictimsOnlyWhenOut()
    {
        Program.Load();
        Play(2, "Enemy");
        Assert.NotNull(Object.FindObjectOfType<Opponent>());
        Play(9, "Enemy");
        Assert.Null(Object.FindObjectOfType<Opponent>());
        Assert.Equal(1, Object.FindObjectOfType<GameManager>().enemiesDestroyed);
        Play(1, "Victim");
        Assert.Single(Object.FindObjectsOfType<Victim>());
        Play(1, "down");
        Assert.Equal(2.6f, Object.FindObjectOfType<HingeJoint>().anchor.y, 3);
        var yoyo = Object.FindObjectOfType<YoyoController>().yoyo;
        Assert.True(yoyo.activeSelf);
        // Program.Play sends this collision before resetting the axis, so it still meets the -1
        // input from the "down" second, unlike the touch two steps earlier.
        Play(1, "Victim");
        Assert.Empty(Object.FindObjectsOfType<Victim>());
        Assert.False(yoyo.activeSelf);
    }
}
