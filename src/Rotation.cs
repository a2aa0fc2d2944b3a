using UnityEngine;

public class Rotation : MonoBehaviour {

	// Level 5 sets this once 24 enemies are killed.
	public static bool check;
}
