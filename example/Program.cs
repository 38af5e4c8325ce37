/*
 * Builds three scenes in code and hands their builders to the engine, in level order. It then
 * feeds each line of standard input to Command. Command sets this frame's input (a key, touches or
 * the camera's direction) and runs one frame, or runs several frames for a wait. The engine clears
 * keys and touches at each frame's end, so each input is seen by one round of Updates. gazeCamera
 * is shared between the scene 1 builder and the look command, and stays null until that scene is
 * first built.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;


/// <summary>
/// The engine's host part: builds the three scenes in code, starts at scene 0 and runs each line of
/// standard input (wait, escape, touch or look) through the engine's frames, until quit or the end
/// of the input.
/// </summary>
public static class Program {

	static GameObject gazeCamera;

	static void Main(){
		Begin();
		string line;
		// Application.Quit sets Engine.quit, which ends the loop even while input remains.
		while (!Engine.quit && (line = Console.ReadLine()) != null){
			Command(line);
		}
	}

	public static void Begin(){
		Engine.Begin(HowToExitScene, GazeShooterScene, TyranosaurusScene);
	}

	public static void Command(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0]){
			case "wait":
				// Seconds are turned into whole frames of 0.02 s, so "wait 6" runs 300 frames and
				// "wait 0" runs none; it returns early so that no extra frame follows.
				for (int i = (int)Math.Round(Number(words[1]) / Engine.frameTime); i > 0; i--){
					Engine.Frame();
				}
				return;
			case "escape":
				Input.keysDown.Add(KeyCode.Escape);
				break;
			case "touch":
				// "touch 3 0 200" gives three fingers, each moved 0 pixels across and 200 up since
				// the last frame.
				Input.touches = new Touch[int.Parse(words[1])];
				for (int i = 0; i < Input.touches.Length; i++){
					Input.touches[i].deltaPosition = new Vector2(Number(words[2]), Number(words[3]));
				}
				break;
			case "look":
				if (gazeCamera != null){
					gazeCamera.transform.forward = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
				}
				break;
		}
		// Each command other than wait runs exactly one frame.
		Engine.Frame();
	}

	static float Number(string word){
		// Invariant culture, so "5.5" parses the same on every machine.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void HowToExitScene(){
		new GameObject("howToExit").AddComponent<HowToExitSceneScript>();
	}

	static void GazeShooterScene(){
		GazeShooterScript gazeShooter = new GameObject("gazeShooter").AddComponent<GazeShooterScript>();
		gazeCamera = new GameObject("camera");
		gazeShooter.camera = gazeCamera;
		gazeShooter.gazeTarget = new GameObject("gazeTarget");
		gazeShooter.gazeTarget.transform.position = new Vector3(0, 0, 5);
		gazeShooter.gazeTarget.AddComponent<Renderer>();
		// A sphere of radius 1 at z 5, so a camera at the origin looking along (0, 0, 1) hits it 4
		// units away.
		gazeShooter.gazeTarget.AddComponent<SphereCollider>().radius = 1;
		gazeShooter.gazePointer = Hidden("gazePointer");
		gazeShooter.loadingText = Hidden("loadingText");
		gazeShooter.loadingText2 = Hidden("loadingText2");
		gazeShooter.loadingText3 = Hidden("loadingText3");
		gazeShooter.loadingText4 = Hidden("loadingText4");
	}

	static GameObject Hidden(string name){
		GameObject hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	static void TyranosaurusScene(){
		new GameObject("control").AddComponent<ControlScript>();
		TyranosaurusScript tyranosaurus = new GameObject("tyranosaurus").AddComponent<TyranosaurusScript>();
		tyranosaurus.theCam = new GameObject("theCam");
		tyranosaurus.theCam.transform.position = new Vector3(0, 1.6f, 0);
		// Each public AudioClip field gets a clip named after the field, so each printed play
		// shows which field was played.
		foreach (FieldInfo field in typeof(TyranosaurusScript).GetFields()){
			if (field.FieldType == typeof(AudioClip)){
				field.SetValue(tyranosaurus, new AudioClip { name = field.Name });
			}
		}
	}
}
