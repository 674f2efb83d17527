using UnityEngine;

namespace EVP
{
public class carrearSelection : MonoBehaviour
{	
	public GameObject animatedcam;


	// Use this for initialization
	void Start ()
	{
		// Find skips inactive objects, so animcan must be active when this starts.
		animatedcam=GameObject.Find("animcan");
		animatedcam.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	public void freemode()
	{	
		managelevel.free=true;
		
		Application.LoadLevel ("selection_scene");
	}
	
	public void  carrearmode()
	{			
		managelevel.free=false;

		Application.LoadLevel ("selection_scene");
	}
}
}
