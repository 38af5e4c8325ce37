/*
 * Each test restarts the engine through Program.Begin and sends the output to a fresh writer. It
 * then runs host commands and reads back printed lines of the form "seconds message". The tests
 * share static state: the console, the engine, gazeCamera and ControlScript. That is why parallel
 * runs are turned off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]


/// <summary>
/// One test a job of shared/JOBS.md and the rules it rests on, each played through the example's
/// own scenes and the stand-in's frame loop, and read off what the engine prints.
/// </summary>
public class JobTests {

	static StringWriter printed;

	static List<string> Play(params string[] commands){
		printed = new StringWriter();
		Console.SetOut(printed);
		Program.Begin();
		foreach (string command in commands){
			Program.Command(command);
		}
		return Printed();
	}

	static List<string> Printed(){
		return printed.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).ToList();
	}

	static float TimeOf(string line){
		return float.Parse(line.Split(' ')[0], CultureInfo.InvariantCulture);
	}

	static string Messages(IEnumerable<string> lines){
		// "1.00 loadingText2 shown" becomes "loadingText2 shown", and the lines are joined with
		// "|".
		return string.Join("|", lines.Select(line => line.Substring(line.IndexOf(' ') + 1)));
	}

	[Fact]
	public void SplashLoadsLevelOneAfterFiveSeconds(){
		// The load prints before the clock resets, so its time is that of scene 0.
		string load = Assert.Single(Play("wait 6"), line => line.EndsWith("level 1 loaded"));
		Assert.InRange(TimeOf(load), 5f, 5.05f);
	}

	[Theory]
	[InlineData("escape", true)]
	[InlineData("touch 3 0 200", true)]
	[InlineData("touch 2 0 200", false)]
	[InlineData("touch 3 150 0", false)]
	[InlineData("touch 3 0 100,touch 3 0 100", true)]
	[InlineData("touch 3 0 100,touch 2 0 100,touch 3 0 100", false)]
	public void EscapeOrThreeFingersOverATenthOfTheScreenQuitInScenesZeroAndOne(string commands, bool quits){
		// "wait 0" stays in scene 0, and "wait 5.5" runs about 275 frames, past the 5 s load into
		// scene 1. In the cases, 200 pixels up in one frame, or 100 in each of two frames, quits
		// with three fingers. A two-finger frame between them does not.
		foreach (string toScene in new[] { "wait 0", "wait 5.5" }){
			List<string> lines = Play(commands.Split(',').Prepend(toScene).ToArray());
			Assert.Equal(quits, lines.Last().EndsWith(" quit"));
		}
	}

	[Fact]
	public void UnbrokenGazeStepsTheLoadingTextsAndLoadsLevelTwoOnce(){
		// Skipping through the load line leaves only what scene 1 prints, up to the level 2 load.
		List<string> lines = Play("wait 10").SkipWhile(line => !line.EndsWith("level 1 loaded")).Skip(1).ToList();
		Assert.Equal("gazePointer shown|gazeTarget renderer off|loadingText2 shown|loadingText2 hidden|loadingText3 shown|loadingText3 hidden|loadingText4 shown|loadingText4 hidden|loadingText shown|level 2 loaded", Messages(lines));
		// Expected seconds, each allowed one 0.05 s late.
		float[] times = { 0, 1, 1, 2, 2, 3, 3, 3.5f, 3.5f, 3.5f };
		for (int i = 0; i < times.Length; i++){
			Assert.InRange(TimeOf(lines[i]), times[i], times[i] + 0.05f);
		}
	}

	[Fact]
	public void LookingAwayHidesTheTextsTurnsTheRendererOnAndRestartsTheTimer(){
		string messages = Messages(Play("wait 6.5", "look 1 0 0", "look 0 0 1", "wait 2.5", "look 1 0 0", "look 0 0 1", "wait 3.2", "look 1 0 0"));
		for (int text = 2; text <= 4; text++){
			Assert.Contains("gazePointer hidden|loadingText" + text + " hidden|gazeTarget renderer on", messages);
		}
		Assert.DoesNotContain("level 2 loaded", messages);
	}

	[Fact]
	public void TyrannosaurusTrackPlaysEachClipOnceInTimeOrderAndAgainOnReload(){
		// Reaches scene 2 and lets the whole track play.
		Play("wait 10", "wait 90");
		// Asks for a reload; it takes effect at the end of the next frame, the first of the wait
		// below.
		Application.LoadLevel(2);
		Program.Command("wait 90");
		List<string> lines = Printed();
		int first = lines.FindIndex(line => line.EndsWith("level 2 loaded"));
		int again = lines.FindLastIndex(line => line.EndsWith("level 2 loaded"));
		float arrival = ControlScript.timeTillTyranActivated;
		foreach (List<string> track in new[] { lines.GetRange(first + 1, again - first - 1), lines.Skip(again + 1).ToList() }){
			// Each entry is the clip name (second word) and the volume (last word) of a "played
			// at" line.
			Assert.Equal("footStepSound3 0.2|footStepSound3 0.2|footStepSound4 0.3|footStepSound3 0.4|footStepSound3 0.55|firstGroan 0.2|footStepSound4 0.6|footStepSound4 0.8|footStepSound3 1|footStepSound4 1|footStepSound3 1|gasp 0.6|footStepSound2 0.5|secondGroan 0.7|thirdGroan 0.8|fourthGroan 1|footStepSound3 0.6|footStepSound1 0.6|footStepSound2 0.6|fifthGroan 1|sixthGroan 0.8|greatRoar 0.5|lastRoar 0.75",
				string.Join("|", track.Select(line => line.Split(' ')[1] + " " + line.Split(' ').Last())));
			Assert.All(track, line => Assert.Contains(" played at (0.00, 1.60, 0.00) ", line));
			// The track starts 3.5 s before the arrival time and ends 76.8 s after it, allowing
			// 0.05 s.
			Assert.InRange(TimeOf(track[0]), arrival - 3.5f, arrival - 3.45f);
			Assert.InRange(TimeOf(track.Last()), arrival + 76.8f, arrival + 76.85f);
		}
	}
}
