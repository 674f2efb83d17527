using UnityEngine;

public class disablepath : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		
		// Keeps this object visible while editing but hidden once the scene runs.
		gameObject.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
