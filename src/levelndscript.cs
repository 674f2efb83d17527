using UnityEngine;

public class levelndscript : MonoBehaviour {

	/// <summary>
	/// Enemies left in the current level. Static, so the menu can clear it and playarealockmanager
	/// unlocks the next level once it is 0.
	/// </summary>
	public static int totalenemy;
}
