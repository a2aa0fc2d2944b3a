using UnityEngine;

// The player's controls. Level_Loading disables this component when levels 1 to 5 are won or lost.
public class NewControl : MonoBehaviour {
}
