/*
 * Shows a screen for about 5 seconds after the scene loads and then switches to the scene at build
 * index 1, while Escape or a three-finger swipe quits at any point.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;



public class HowToExitSceneScript : MonoBehaviour {

	private float fingerSwipeLenght1, fingerSwipeLenght2, fingerSwipeLenght3;

	void Start(){
		fingerSwipeLenght1 = 0;
		fingerSwipeLenght2 = 0;
		fingerSwipeLenght3 = 0;
	}
	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}

		// This uses the same swipe measure as the gaze scene: per-frame deltas in percent of
		// screen size, summed per finger and reset when fewer than three touches remain.
		if (Input.touchCount > 2){
			fingerSwipeLenght1 = fingerSwipeLenght1 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(0).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(0).deltaPosition.x/Screen.width)*100f, 2));

			fingerSwipeLenght2 = fingerSwipeLenght2 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(1).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(1).deltaPosition.x/Screen.width)*100f, 2));

			fingerSwipeLenght3 = fingerSwipeLenght3 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(2).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(2).deltaPosition.x/Screen.width)*100f, 2));
		} else {
			fingerSwipeLenght1 = 0;
			fingerSwipeLenght2 = 0;
			fingerSwipeLenght3 = 0;
		}

		if ((fingerSwipeLenght1 > 10f) && (fingerSwipeLenght2 > 10f) && (fingerSwipeLenght3 > 10f)){
			Application.Quit();
		}

		// This condition holds on every frame after 5 seconds, so the load request repeats each
		// frame until the scene changes.
		if (Time.timeSinceLevelLoad > 5){
			Application.LoadLevel(1);
		}


	}
}
