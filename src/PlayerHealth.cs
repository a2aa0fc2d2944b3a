using UnityEngine;

public class PlayerHealth : MonoBehaviour {

	public int startingHealth = 100;
	// Every lose check in Level_Loading reads this.
	public static int currentHealth;

	void Awake ()
	{
		// Each level starts at full health.
		currentHealth = startingHealth;
	}
}
