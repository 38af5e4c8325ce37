/*
 * Plays a fixed, timed sequence of footsteps, groans, a gasp and two roars at the camera's
 * position, each one once, scheduled relative to ControlScript.timeTillTyranActivated. Update
 * compares the time since the scene loaded against a per-cue offset, and on the first frame that
 * offset is exceeded it plays the clip and sets that cue's flag so it never repeats. The flags are
 * static and shared by every instance, and Start clears them so a reloaded scene replays the whole
 * sequence.
 */
using UnityEngine;


public class TyranosaurusScript : MonoBehaviour {
	//Game object that determines the player position and direction.
	public GameObject theCam;
	/// <summary>
	/// Four footstep variants: footStepSound3 and footStepSound4 carry most of the steps, while
	/// footStepSound1 plays only once.
	/// </summary>
	public AudioClip footStepSound1;
	public AudioClip footStepSound2;
	public AudioClip footStepSound3;
	public AudioClip footStepSound4;
	public AudioClip greatRoar;
	public AudioClip lastRoar;
	public AudioClip firstGroan;
	public AudioClip secondGroan;
	public AudioClip thirdGroan;
	public AudioClip fourthGroan;
	public AudioClip fifthGroan;
	public AudioClip sixthGroan;
	public AudioClip gasp;
	/// <summary>
	/// One play-once flag per cue; because they are static, any instance that runs Start resets the
	/// sequence for all of them.
	/// </summary>
	public static bool footStep0Called;
	public static bool footStep1Called;
	public static bool footStep2Called;
	public static bool footStep3Called;
	public static bool footStep4Called;
	public static bool footStep5Called;
	public static bool footStep6Called;
	public static bool footStep7Called;
	public static bool footStep8Called;
	public static bool footStep9Called;
	public static bool footStep10Called;
	public static bool footStep11Called;
	public static bool footStep12Called;
	public static bool footStep13Called;
	public static bool greatRoarCalled;
	public static bool lastRoarCalled;
	public static bool firstGroanCalled;
	public static bool secondGroanCalled;
	public static bool thirdGroanCalled;
	public static bool fourthGroanCalled;
	public static bool fifthGroanCalled;
	public static bool sixthGroanCalled;
	public static bool gaspCalled;



	/// <summary>
	/// Clears every flag so the sequence starts over each time the scene loads; without this,
	/// static values left true from an earlier run would keep those cues silent.
	/// </summary>
	void Start(){
		
		footStep0Called = false;
		footStep1Called = false;
		footStep2Called = false;
		footStep3Called = false;
		footStep4Called = false;
		footStep5Called = false;
		footStep6Called = false;
		footStep7Called = false;
		footStep8Called = false;
		footStep9Called = false;
		footStep10Called = false;
		footStep11Called = false;
		footStep12Called = false;
		footStep13Called = false;
		greatRoarCalled = false;
		lastRoarCalled = false;
		firstGroanCalled = false;
		secondGroanCalled = false;
		thirdGroanCalled = false;
		fourthGroanCalled = false;
		fifthGroanCalled = false;
		sixthGroanCalled = false;
		gaspCalled = false;
	}


	/// <summary>
	/// Each block is independent, so their order in the code only matters when several thresholds
	/// are crossed on the same frame, and then all of those clips start together.
	/// </summary>
	void Update () {

		// Fires once the time since load exceeds the activation time minus 3.5; if that value were
		// 10, this step plays after 6.5 seconds. If the activation time is below 1, both this
		// threshold and the next are negative, so both steps play together on the first frame.
		if ((footStep0Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated - 3.5)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 0.2f);
			footStep0Called = true;
		}

		if ((footStep1Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated - 1f)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 0.2f);
			footStep1Called = true;
		}
		
		// From here the steps grow louder, from 0.3 up to full volume at 15 seconds after
		// activation, with gaps of about 2.5 to 2.9 seconds.
		if ((footStep2Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 1.2)){
			AudioSource.PlayClipAtPoint(footStepSound4, theCam.transform.position, 0.3f);
			footStep2Called = true;
		}

		if ((footStep3Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 3.9)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 0.4f);
			footStep3Called = true;
		}

		if ((footStep4Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 6.45)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 0.55f);
			footStep4Called = true;
		}

		if ((footStep5Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 9.3)){
			AudioSource.PlayClipAtPoint(footStepSound4, theCam.transform.position, 0.6f);
			footStep5Called = true;
		}

		if ((footStep6Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 12.2)){
			AudioSource.PlayClipAtPoint(footStepSound4, theCam.transform.position, 0.8f);
			footStep6Called = true;
		}
		
		if ((footStep7Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 15f)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 1f);
			footStep7Called = true;
		}

		if ((footStep8Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 17.8)){
			AudioSource.PlayClipAtPoint(footStepSound4, theCam.transform.position, 1f);
			footStep8Called = true;
		}

		if ((footStep9Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 20.3)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 1f);
			footStep9Called = true;
		}

		// After a pause of about 8 seconds a quieter step plays, and the remaining steps come only
		// around 53 to 60 seconds after activation.
		if ((footStep10Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 28.25)){
			AudioSource.PlayClipAtPoint(footStepSound2, theCam.transform.position, 0.5f);
			footStep10Called = true;
		}

		if ((footStep11Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 53.65)){
			AudioSource.PlayClipAtPoint(footStepSound3, theCam.transform.position, 0.6f);
			footStep11Called = true;
		}

		if ((footStep12Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 56f)){
			AudioSource.PlayClipAtPoint(footStepSound1, theCam.transform.position, 0.6f);
			footStep12Called = true;
		}

		if ((footStep13Called == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 60.3)){
			AudioSource.PlayClipAtPoint(footStepSound2, theCam.transform.position, 0.6f);
			footStep13Called = true;
		}

		// The two roars are the last cues, at 71.3 and 76.8 seconds after activation; after the
		// last roar nothing more plays until Start clears the flags.
		if ((greatRoarCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 71.3)){
			AudioSource.PlayClipAtPoint(greatRoar, theCam.transform.position, 0.5f);
			greatRoarCalled = true;
		}

		if ((lastRoarCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 76.8)){
			AudioSource.PlayClipAtPoint(lastRoar, theCam.transform.position, 0.75f);
			lastRoarCalled = true;
		}

		// Groans and the gasp follow their own timeline, interleaved with the steps from 8.5 to 66
		// seconds after activation, with volume rising from 0.2 to 1 before the sixth groan drops
		// to 0.8.
		if ((firstGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 8.5)){
			AudioSource.PlayClipAtPoint(firstGroan, theCam.transform.position, 0.2f);
			firstGroanCalled = true;
		}

		if ((gaspCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 24.6)){
			AudioSource.PlayClipAtPoint(gasp, theCam.transform.position, 0.6f);
			gaspCalled = true;
		}

		if ((secondGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 32f)){
			AudioSource.PlayClipAtPoint(secondGroan, theCam.transform.position, 0.7f);
			secondGroanCalled = true;
		}

		if ((thirdGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 44.4)){
			AudioSource.PlayClipAtPoint(thirdGroan, theCam.transform.position, 0.8f);
			thirdGroanCalled = true;
		}

		// This groan at 53.5 seconds falls 0.15 seconds before the step at 53.65, and the fifth
		// groan at 60.4 comes just after the step at 60.3, so these sounds nearly overlap.
		if ((fourthGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 53.5)){
			AudioSource.PlayClipAtPoint(fourthGroan, theCam.transform.position, 1f);
			fourthGroanCalled = true;
		}

		if ((fifthGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 60.4)){
			AudioSource.PlayClipAtPoint(fifthGroan, theCam.transform.position, 1f);
			fifthGroanCalled = true;
		}

		if ((sixthGroanCalled == false) && (Time.timeSinceLevelLoad > ControlScript.timeTillTyranActivated + 66)){
			AudioSource.PlayClipAtPoint(sixthGroan, theCam.transform.position, 0.8f);
			sixthGroanCalled = true;
		}

	}
}
