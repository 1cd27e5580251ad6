// The start, in the scene's place: one object of each script, each Start, then the typed lines.
using System;
using UnityEngine;

// The toilet and the knife are handed this one heartbeat source, so anything either of them sets
// on it lands on the same object.
AudioSource heartbeat = new AudioSource { name = "heartbeat" };
splashscreen splash = new splashscreen { name = "splash", guiObject = new GUITexture { name = "splash" } };
new PeeAndPoop { name = "toilet", heartbeat = heartbeat, Poop = Clip("Poop"), Pee = Clip("Pee"), Splash = Clip("Splash"), Flush = Clip("Flush") };
messer knife = new messer { name = "messer", heartbeat = heartbeat, Messersound = Clip("Messersound") };
spider spinne = new spider { name = "spider", Spidersound = Clip("Spidersound") };
new zombieerscheinen { name = "zombie" }.Start();
// Start on the splash is a coroutine, so it goes through StartCoroutine_Auto, which runs it up to
// its first yield at once.
splash.StartCoroutine_Auto(splash.Start());
knife.Start();
spinne.Start();

string line;
// A number means seconds of frames (3 gives round(3 / 0.05) = 60 frames). Any other word is
// pressed in one frame and released in the next.
while ((line = Console.ReadLine()) != null) {
	if (line == "messer") knife.StartCoroutine_Auto(knife.OnBecameVisible());
	else if (line == "spider") spinne.StartCoroutine_Auto(spinne.OnBecameVisible());
	else if (float.TryParse(line, out float seconds)) for (int f = Time.Frames(seconds); f > 0; f--) MonoBehaviour.Frame();
	else { Input.down = line; MonoBehaviour.Frame(); Input.up = line; MonoBehaviour.Frame(); }
}

static AudioClip Clip(string name) { return new AudioClip { name = name }; }
