// The start: builds the main scene and runs one frame per input line.
using System;
using UnityEngine;

public class Program {
    public static void Main() {
        GameObject dude = new GameObject();
        DudeScript dudeScript = new DudeScript { gameObject = dude };
        MainSceneScript scene = new MainSceneScript {
            gameObject = new GameObject(), DudeScript = dudeScript, StateText = new GUIText()
        };
        string line;
        while ((line = Console.ReadLine()) != null) {
            Input.mouseButtonUp = line == "click" ? 0 : -1; // left button
            dudeScript.Frame();
            scene.Frame();
            Console.WriteLine("{0}, z {1:0.0}, {2}", scene.StateText.text, dude.transform.position.z, dude.animation.clip ?? "no clip");
        }
    }
}
