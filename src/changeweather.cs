/*
 * Each button stores its weather name in the static weather, shows the loading overlay and loads
 * "scene 1"; being static, the value outlives the scene change.
 */
using UnityEngine;

public class changeweather : MonoBehaviour
{	
	public	static string weather;
	public	GameObject loading;


	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	public void clear()
	{		
		
		weather="clear";
		this.loading.SetActive(true);
		Application.LoadLevel ("scene 1");
		
		
		
	}
	public void night()
	{
		
		
		weather="night";
		this.loading.SetActive(true);	
		Application.LoadLevel ("scene 1");
	}
	
	public void rain()
	{		

		
		weather="rain";	
		this.loading.SetActive(true);	
		Application.LoadLevel ("scene 1");
		
	}
}
