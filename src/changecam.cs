using UnityEngine;

public class changecam : MonoBehaviour 

{
	public GameObject rcccam, orbitcam;
	bool orbit;

	// Use this for initialization
	void Start ()
	{

		orbit=false;
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Each call flips the view; exactly one of the two cameras stays active, orbit first.
	/// </summary>
	public void changecam1()
	{

			orbit=!orbit;
			if (orbit) {

								orbitcam.SetActive (true);

								rcccam.SetActive (false);
						} else {
									orbitcam.SetActive (false);
									rcccam.SetActive (true);

			}

	}
}
