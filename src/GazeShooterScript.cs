/*
 * Starts the next scene once the player's gaze has rested on any collider within 20 units for more
 * than 3.5 seconds, and quits the app on Escape or on a three-finger swipe. Each frame, a ray from
 * the camera drives a timer kept in startTime and wasThereAHitBefore, and that timer steps through
 * a row of loading texts. Once the load begins, sceneLoadInitiated stops all further gaze checks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;



public class GazeShooterScript : MonoBehaviour {

	private bool wasThereAHitBefore;
	public GameObject gazeTarget;
	public GameObject loadingText;
	public GameObject loadingText2;
	public GameObject loadingText3;
	public GameObject loadingText4;
	public GameObject gazePointer;
	private bool sceneLoadInitiated;
	private Renderer gazeTargetRenderer;
	private float startTime;

	public GameObject camera;

	/// <summary>
	/// Per-finger path lengths in percent of screen size, summed while three or more touches stay
	/// down.
	/// </summary>
	private float fingerSwipeLenght1, fingerSwipeLenght2, fingerSwipeLenght3;

	void Start(){
		fingerSwipeLenght1 = 0;
		fingerSwipeLenght2 = 0;
		fingerSwipeLenght3 = 0;
		gazeTargetRenderer = gazeTarget.GetComponent<Renderer>();
		wasThereAHitBefore = false;
		sceneLoadInitiated = false;
	}

	void Update () {

		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.Quit();
		}

		// Each frame adds a finger's movement as the length of its delta, with y scaled to percent
		// of screen height and x to percent of width; a 54-pixel vertical move on a
		// 1080-pixel-high screen adds 5. Dropping below three touches resets all three sums.
		if (Input.touchCount > 2){
			fingerSwipeLenght1 = fingerSwipeLenght1 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(0).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(0).deltaPosition.x/Screen.width)*100f, 2));

			fingerSwipeLenght2 = fingerSwipeLenght2 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(1).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(1).deltaPosition.x/Screen.width)*100f, 2));

			fingerSwipeLenght3 = fingerSwipeLenght3 + Mathf.Sqrt(Mathf.Pow((Input.GetTouch(2).deltaPosition.y/Screen.height)*100f, 2) +  Mathf.Pow((Input.GetTouch(2).deltaPosition.x/Screen.width)*100f, 2));
		} else {
			fingerSwipeLenght1 = 0;
			fingerSwipeLenght2 = 0;
			fingerSwipeLenght3 = 0;
		}

		// All three fingers must have moved more than 10 percent, so two 54-pixel frames, which
		// total exactly 10, are not yet enough.
		if ((fingerSwipeLenght1 > 10f) && (fingerSwipeLenght2 > 10f) && (fingerSwipeLenght3 > 10f)){
			Application.Quit();
		}


		if (sceneLoadInitiated == false){
			// The ray direction is the camera's forward vector passed again through this object's
			// own rotation.
			Vector3 theDirectionToGaze = transform.TransformDirection(camera.transform.forward);

			if (Physics.Raycast(camera.transform.position, theDirectionToGaze, 20)){
				gazePointer.SetActive(true);
				// The first frame of a hit starts the timer, and later frames keep that same
				// start.
				if (wasThereAHitBefore == false){
					startTime = Time.timeSinceLevelLoad;
				}
				float durationOfLook = Time.timeSinceLevelLoad - startTime;

				// The checks run from longest to shortest, so only one step of the text sequence
				// runs per frame: past 1 second the target hides and text 2 shows, past 2 seconds
				// text 3 replaces it, and past 3 seconds text 4 replaces that.
				if (durationOfLook > 3f){
					loadingText3.SetActive(false);
					loadingText4.SetActive(true);
				} else if (durationOfLook > 2f){
					loadingText2.SetActive(false);
					loadingText3.SetActive(true);
				} else if (durationOfLook > 1f){
					gazeTargetRenderer.enabled = false;
					loadingText2.SetActive(true);
				}
				// Past 3.5 seconds the scene at build index 2 loads asynchronously, and the flag
				// set here blocks any further gaze handling, so this block runs once.
				if (durationOfLook > 3.5){
					loadingText4.SetActive(false);
					Application.LoadLevelAsync(2);
					sceneLoadInitiated = true;
					loadingText.SetActive(true);
				}
				wasThereAHitBefore = true;
			} else {
				// Looking away resets the timer, hides the step texts and shows the target again.
				gazePointer.SetActive(false);
				wasThereAHitBefore = false;
				loadingText2.SetActive(false);
				loadingText3.SetActive(false);
				loadingText4.SetActive(false);
				gazeTargetRenderer.enabled = true;
			}
		}
	}
}
