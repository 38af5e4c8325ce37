using UnityEngine;


/// <summary>
/// Holds the seconds from the tyrannosaurus scene's load to the creature's arrival, which
/// TyranosaurusScript times its whole track around.
/// </summary>
public class ControlScript : MonoBehaviour {

	public static float timeTillTyranActivated = 10;
}
