// Stand-in for the Unity engine: only what src/ calls, on a clock of fixed frames (1/20 s).
// No sound or picture can be had here, so it prints a line for each thing it would play or show.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

public class RequireComponent : Attribute {
	public RequireComponent(Type type) {}
}

public class AudioClip { public string name; }

public class GameObject {}

public struct Color { public float a; }

public class Component {
	public string name;
	AudioSource source; Rigidbody body; Animation anim;
	/// <summary>
	/// In Unity this property gives the attached AudioSource or null. This stub makes one on first
	/// use, named like the component.
	/// </summary>
	public AudioSource audio { get { return this as AudioSource ?? (source = source ?? new AudioSource { name = name }); } }
	public Rigidbody rigidbody { get { return body = body ?? new Rigidbody { name = name }; } }
	public Animation animation { get { return anim = anim ?? new Animation { name = name }; } }
	internal void Show(string what) { Time.Print(name + ": " + what); }
}

public class AudioSource : Component {
	public float volume { set { Show("volume " + value.ToString("F2")); } }
	public float pitch { set { Show("pitch " + value.ToString("F2")); } }
	public void PlayOneShot(AudioClip clip) { Show("plays " + clip.name); }
	public void Stop() { Show("stops"); }
}

public class Rigidbody : Component {
	public bool useGravity { set { Show("gravity " + (value ? "on" : "off")); } }
}

public class Animation : Component {
	public void Play(string clip) { Show("animation " + clip); }
}

public class GUITexture : Component {
	Color shown;
	public Color color { get { return shown; } set { shown = value; Show("alpha " + value.a.ToString("F2")); } }
}

public class WaitForSeconds {
	internal int frames;
	public WaitForSeconds(float seconds) { frames = Time.Frames(seconds); }
}

public class Coroutine {
	static List<Coroutine> running = new List<Coroutine>();
	IEnumerator routine; Coroutine waiter; int due; bool done;

	internal Coroutine(IEnumerator routine) { this.routine = routine; running.Add(this); Step(); }

	// A routine that yields a running coroutine resumes in the frame that one ends.
	void Step() {
		if (!routine.MoveNext()) {
			done = true;
			if (waiter != null) waiter.Step();
			return;
		}
		Coroutine inner = routine.Current as Coroutine;
		WaitForSeconds wait = routine.Current as WaitForSeconds;
		if (inner != null && !inner.done) { inner.waiter = this; due = int.MaxValue; }
		else due = Time.frameCount + (wait == null ? 1 : wait.frames);
	}

	internal static void ResumeDue() {
		foreach (Coroutine c in running.ToArray())
			if (!c.done && Time.frameCount >= c.due) c.Step();
		running.RemoveAll(c => c.done);
	}
}

public class MonoBehaviour : Component {
	static List<MonoBehaviour> scene = new List<MonoBehaviour>();

	/// <summary>
	/// Unity does not allow a MonoBehaviour to be made with new. Here each one made that way joins
	/// the list that Frame drives.
	/// </summary>
	public MonoBehaviour() { scene.Add(this); }

	public Coroutine StartCoroutine_Auto(IEnumerator routine) { return new Coroutine(routine); }

	// One frame: Update on each behaviour, then the coroutines that are due; buttons last one frame.
	public static void Frame() {
		Time.frameCount++;
		foreach (MonoBehaviour b in scene) b.GetType().GetMethod("Update")?.Invoke(b, null);
		Coroutine.ResumeDue();
		Input.down = Input.up = null;
	}
}

public static class Input {
	public static string down, up;
	/// <summary>
	/// Any string counts as a button here. Unity knows only the buttons named in its input settings
	/// and throws for others.
	/// </summary>
	public static bool GetButtonDown(string button) { return button == down; }
	public static bool GetButtonUp(string button) { return button == up; }
}

public static class Time {
	public const float deltaTime = 0.05f;
	public static int frameCount;
	public static int Frames(float seconds) { return (int)Math.Round(seconds / deltaTime); }
	internal static void Print(string line) { Console.WriteLine((frameCount * deltaTime).ToString("F2") + " " + line); }
}

public static class Mathf {
	public static float Lerp(float from, float to, float t) { return from + (to - from) * Math.Clamp(t, 0f, 1f); }
}

public static class Application {
	public static void LoadLevel(string level) { Time.Print("level " + level + " loaded"); }
}

}
