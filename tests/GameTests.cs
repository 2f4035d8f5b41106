/*
 * Checks the dude and scene scripts by running frames by hand and asserting on state, animation
 * clip and position. One test calls Frame on a DudeScript directly, one feeds console lines
 * through Program.Main and reads what it prints, and one clicks a scene that has no dude.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: Input and the console are shared.
public class GameTests {
    [Fact]
    public void DudeFlipsBetweenIdleAndMove() {
        GameObject dude = new GameObject();
        DudeScript script = new DudeScript { gameObject = dude };
        // The first of these frames also runs Awake and Start, because the coroutine list is still
        // null.
        Frames(script, 3);
        Assert.Equal(DudeScript.DudeState.Idle, script.State);
        script.ChangeMoving();
        Frames(script, 3);
        Assert.Equal(DudeScript.DudeState.Move, script.State);
        Assert.Equal("Take 001", dude.animation.clip);
        Assert.Equal(0.6f, dude.transform.position.z, 4);
        script.ChangeMoving();
        Frames(script, 3);
        Assert.Equal(DudeScript.DudeState.Idle, script.State);
        Assert.Null(dude.animation.clip);
        Assert.Equal(1.2f, dude.transform.position.z, 4);
    }

    [Fact]
    public void ClicksFlipTheLabel() {
        Console.SetIn(new StringReader("\n\n\nclick\n\n\n\nclick\n\n\n"));
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Program.Main();
        string[] lines = output.ToString().Split('\n');
        Assert.Equal("Idle State, z 0.0, no clip", lines[2]);
        Assert.Equal("Move State, z 1.2, Take 001", lines[7]);
        Assert.Equal("Idle State, z 1.8, no clip", lines[9]);
    }

    [Fact]
    public void SceneWithoutDudeTakesAClick() {
        MainSceneScript scene = new MainSceneScript { StateText = new GUIText { text = "x" } };
        // Button 0 counts as released in every later frame until something resets this shared
        // static.
        Input.mouseButtonUp = 0;
        scene.Frame();
        Assert.Equal("x", scene.StateText.text);
    }

    private static void Frames(DudeScript script, int count) {
        for (int i = 0; i < count; i++) script.Frame();
    }
}
