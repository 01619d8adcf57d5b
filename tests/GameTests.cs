/*
 * Checks the scene's scripted behaviour through Scene.Play. xUnit builds a new GameTests for each
 * test, and so a new Scene that resets the static engine. Parallel runs are switched off because
 * Time, Input, Cursor and Engine state are shared statics. Mouse position (800, 500) is the screen
 * centre, which the camera maps to world x and y of 0.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    readonly Scene scene = new Scene();

    [Theory]
    [InlineData(0, 8, -10, -6)]
    [InlineData(1, 10, 10, -3)]
    public void BirdWaitsMutedThenFlies(int index, float delay, float x, float y)
    {
        MonoBehaviour bird = index == 0 ? scene.Bird1 : scene.Bird2;
        var sound = bird.GetComponent<AudioSource>();
        scene.Play(delay, 800, 500, false);
        Assert.True(bird.transform.position == new Vector3(x, y, 9) && sound.mute);
        scene.Play(0.5f, 800, 500, false);
        Assert.False(sound.mute);
        Assert.True(bird.transform.position != new Vector3(x, y, 9));
        scene.Play(1.6f, 800, 500, false);
        // dynamic reaches PointB, which MonoBehaviour itself does not have.
        Assert.True(((dynamic)bird).PointB.position.y > 1.4f);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void BirdIsShotOnlyWithTheButtonHeld(bool held)
    {
        var log = new StringWriter();
        // Debug.Log writes to Console, so redirecting Console captures the log.
        Console.SetOut(log);
        scene.Play(10, 300, 410, held);
        Assert.Equal(held, scene.Bird1.gameObject.destroyed);
        Assert.Equal(held, log.ToString().Contains("TArget down"));
    }

    [Fact]
    public void CrosshairFollowsTheMouseAndHidesTheCursor()
    {
        // (1200, 700) maps to world x (1200 - 800) / 100 = 4 and y (700 - 500) / 100 = 2.
        scene.Play(0.1f, 1200, 700, false);
        Assert.True(scene.Crosshair.transform.position == new Vector3(4, 2, 0));
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void ClickPlaysTheGunshot()
    {
        var gunshot = scene.Crosshair.GetComponent<AudioSource>();
        gunshot.mute = true;
        // The click only fires when the button is released, so holding it alone plays nothing.
        scene.Play(0.1f, 800, 500, true);
        Assert.False(gunshot.isPlaying);
        scene.Play(0.1f, 800, 500, false);
        Assert.True(gunshot.isPlaying && !gunshot.mute);
    }

    [Fact]
    public void PatrollerRisesHaltsAndSinks()
    {
        var lookout = new Vector3(0, -1.49f, 0);
        scene.Play(0.5f, 800, 500, false);
        Assert.True(scene.Patroller.transform.position == lookout);
        scene.Play(2.5f, 800, 500, false);
        Assert.True(scene.Patroller.transform.position == lookout);
        scene.Play(2, 800, 500, false);
        Assert.True(scene.Patroller.transform.position == new Vector3(0, -6, 0));
    }
}
