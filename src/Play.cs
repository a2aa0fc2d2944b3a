using UnityEngine;

public class Play : MonoBehaviour {

	// LevelPAnel shows the level selection only while this is 1.
	public static int flag;
}
