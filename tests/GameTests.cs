/*
 * These tests start the built program as its own process, type words into it as lines and check
 * its time-stamped output. Run sends the words, and Times picks out the stamps of the lines ending
 * in a given phrase, so a test can compare whole series of moments. Each typed number moves the
 * clock forward by that many seconds of 1/20-second frames. The last test uses no process: it
 * builds a PeeAndPoop in the test itself and steps the stub frames directly.
 */
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {
	// Starts the built program, types the words as lines and returns what it prints.
	static string Run(string words) {
		// Game.dll must lie beside the test assembly.
		Process game = Process.Start(new ProcessStartInfo("dotnet", AppContext.BaseDirectory + "Game.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
		game.StandardInput.Write(words.Replace(' ', '\n'));
		// Closing input makes the program's ReadLine return null, so its loop ends and ReadToEnd
		// can finish.
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd();
	}

	static string Times(string output, string what) {
		// The stamp is the first space-separated field, so "3.05 toilet: plays Poop" gives "3.05".
		return string.Join(" ", output.Split('\n').Where(l => l.EndsWith(what)).Select(l => l.Split(' ')[0]));
	}

	[Fact]
	public void SplashFadesInAndOutThenLoadsTheNextScene() {
		string output = Run("4");
		Assert.Contains("0.00 splash: alpha 0.00\n0.50 splash: alpha 0.03", output);
		Assert.Contains("1.45 splash: alpha 0.50\n1.75 splash: alpha 0.47", output);
		Assert.Contains("2.70 splash: alpha 0.00\n3.00 level demoscene loaded", output);
	}

	[Fact]
	public void ButtonsPlayTheirSounds() {
		// The first 3 seconds run 60 frames, so the Poop press falls in frame 61, stamped 3.05.
		Assert.Contains("3.05 toilet: plays Poop\n3.85 toilet: plays Splash", Run("3 Poop 1"));
		Assert.Contains("3.05 toilet: plays Pee\n3.10 toilet: stops", Run("3 Pee"));
		Assert.Contains("3.05 toilet: plays Flush", Run("3 Flush"));
	}

	[Fact]
	public void PoopThresholdStartsSevenPoopsOnce() {
		Assert.Equal("3.25 3.35 3.45 3.55 3.65 4.85 6.65 8.65 11.65 15.65 20.65 26.65 33.65",
			Times(Run("3 Pee Pee Poop Poop Poop Poop Poop 1 Pee Poop 30"), "plays Poop"));
	}

	[Fact]
	public void PeeThresholdStartsSevenPoopsOnce() {
		Assert.Equal("3.05 3.15 3.25 3.35 3.45 3.55 3.65 3.75 6.25 8.25 11.25 15.25 20.25 26.25 33.25",
			Times(Run("3 Poop Poop Poop Poop Poop Poop Poop Poop 1 Pee Pee Pee Pee Pee 30"), "plays Poop"));
	}

	[Fact]
	public void ThresholdsResetThePoopCount() {
		Assert.Equal("3.35 3.45 3.55 3.65 3.75 5.15 5.55 7.55",
			Times(Run("3 Pee Pee Pee Poop Poop Poop Poop Poop 1 Pee Pee Pee Poop 5"), "plays Poop"));
		Assert.Equal("3.05 3.15 3.25 3.35 3.45 3.55 3.65 3.75 6.25 8.25 11.25 15.25",
			Times(Run("3 Poop Poop Poop Poop Poop Poop Poop Poop 1 Pee Pee Pee Pee Pee Pee Pee Pee Pee Pee 10"), "plays Poop"));
	}

	[Fact]
	public void KnifeReactsOnlyTheFirstTimeInView() {
		string output = Run("3 messer 8 messer 1");
		Assert.Contains("3.00 heartbeat: pitch 1.50\n3.00 messer: gravity on\n3.00 messer: plays Messersound", output);
		Assert.Equal("3.00 5.80", Times(output, "volume 0.80"));
		Assert.EndsWith("10.30 heartbeat: volume 0.05\n", output);
	}

	[Fact]
	public void SpiderTauntsEveryTimeInView() {
		string output = Run("3 spider 2 spider 2");
		Assert.Equal("3.00 5.00", Times(output, "taunt"));
		Assert.Equal("3.00 5.00", Times(output, "Spidersound"));
		Assert.Equal("4.00 6.00", Times(output, "idle"));
	}

	[Fact]
	public void ButtonsAreIgnoredWhileTheMonsterIsActive() {
		// The constructor enters this object in the stub's scene list, so Frame calls its Update.
		PeeAndPoop toilet = new PeeAndPoop { Pee = new AudioClip(), monsteraktiv = 1 };
		Input.down = "Pee";
		MonoBehaviour.Frame();
		Assert.Equal(0, toilet.anzahl_pee);
		toilet.monsteraktiv = 0;
		// Frame clears Input.down after each frame, so the press has to be set again.
		Input.down = "Pee";
		MonoBehaviour.Frame();
		Assert.Equal(1, toilet.anzahl_pee);
	}
}
