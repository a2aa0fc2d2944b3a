using UnityEngine;

public class Menu : MonoBehaviour {

	// The level chosen on the menu. Level_Loading sets that level up when its scene starts.
	public static int Level_No;
}
