using UnityEngine;

public class changecontrol : MonoBehaviour {

		public GameObject player1;
		bool b;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeControl1()
	{

				// Looks up the object tagged bus anew on every call.
				player1 = GameObject.FindGameObjectWithTag ("bus");
				b = !b;


	}

	public void hidesteering()
	{



	}
}
