using UnityEngine;

public class changetruck : MonoBehaviour {

	/// <summary>
	/// The truck chosen, static so it carries into the next scene; redtruck sets 1.
	/// </summary>
	public static int trucknum;
}
