// Stand-in for the Unity engine: the members the scripts use, and a frame the host runs.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z) {
        this.x = x; this.y = y; this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b) {
        return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }
}

public class Transform { public Vector3 position; }

public class GUIText { public string text; }

public class Animation {
    public string clip; // null once stopped

    public void Play(string name) { clip = name; }
    public void Stop() { clip = null; }
}

public class GameObject {
    public Animation animation = new Animation();
    public Transform transform = new Transform();
}

public static class Time { public const float deltaTime = 0.02f; }

public static class Input {
    // The mouse button released in this frame, or -1; the host sets it.
    public static int mouseButtonUp = -1;

    public static bool GetMouseButtonUp(int button) { return button == mouseButtonUp; }
}

public class MonoBehaviour {
    public GameObject gameObject;
    private List<IEnumerator> coroutines; // null until the first frame

    public void StartCoroutine(IEnumerator routine) {
        if (routine.MoveNext()) coroutines.Add(routine);
    }

    // Awake and Start on the first frame, then Update, then each coroutine resumes once.
    public void Frame() {
        if (coroutines == null) {
            coroutines = new List<IEnumerator>();
            Call("Awake");
            Call("Start");
        }
        Call("Update");
        foreach (IEnumerator routine in coroutines.ToArray()) {
            if (!routine.MoveNext()) coroutines.Remove(routine);
        }
    }

    private void Call(string name) {
        GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
    }
}
