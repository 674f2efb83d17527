/*
 * Restyles the in-game car from the number in ChangeCarColor.CheckColorSelection when the scene
 * starts, and plays a looping anthem clip for that option. Options 1 to 9 each set the body
 * material, pick and start a clip, turn on looping and put the matching flag material on BackFlag.
 * Option 10 only sets the body. Nothing changes after Start, since Update is empty.
 */
using UnityEngine;

public class ChangeColorInGame : MonoBehaviour {
	
	private Renderer CarBodyColor;
	/// <summary>
	/// Receives the materials named FrontFlag..., so this back flag shows the same flag that
	/// ChangeCarColor puts on its front flag.
	/// </summary>
	public Renderer BackFlag;

	public Material America;
	public Material Brazil;
	public Material China;
	public Material Germany;
	public Material India;
	public Material Japan;
	public Material Nato;
	public Material Pak;
	public Material Russia;
	public Material GreenPlan;


	public Material FrontFlagPak;
	public Material FrontFlagIndia;
	public Material FrontFlagChina;
	public Material FrontFlagJapan;
	public Material FrontFlagAmerica;
	public Material FrontFlagBrazil;
	public Material FrontFlagGermany;
	public Material FrontFlagNato;
	public Material FrontFlagRussia;

	/// <summary>
	/// Indexed by the selection minus one, so entry 0 belongs to option 1 and the array needs at
	/// least nine clips. Option 10 never reads it.
	/// </summary>
	public AudioClip[] nationalAnthems;
	/// <summary>
	/// Given a clip and started in Start. Loop is switched on right after Play, which makes the
	/// clip already playing repeat.
	/// </summary>
	public AudioSource nationalAnthemPlayer;

	// Use this for initialization
	void Start () {
		
		//Coloring Car At the Start Game
		//Commom RedCarBoday
		//LIST CAR PRINTED 
		CarBodyColor = this.gameObject.GetComponent<Renderer>();
		
		if(ChangeCarColor.CheckColorSelection == 1) {
			CarBodyColor.material = America;

			// Selection 1 reads nationalAnthems[0], and selection 9 reads nationalAnthems[8].
			nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
	
			BackFlag.material = FrontFlagAmerica;
		}
		
		if (ChangeCarColor.CheckColorSelection == 2) {
			CarBodyColor.material = Brazil;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagBrazil;
		}
		
		if (ChangeCarColor.CheckColorSelection == 3) {
			CarBodyColor.material = China;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagChina;
		}
		
		if (ChangeCarColor.CheckColorSelection == 4) {
			CarBodyColor.material = Germany;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagGermany;
		}
		
		if (ChangeCarColor.CheckColorSelection == 5) {
			CarBodyColor.material = India;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagIndia;
		}
		
		if (ChangeCarColor.CheckColorSelection == 6) {
			CarBodyColor.material = Japan;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagJapan;
		}
		
		if (ChangeCarColor.CheckColorSelection == 7) {
			CarBodyColor.material = Nato;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagNato;
		}
		
		if (ChangeCarColor.CheckColorSelection == 8) {
			CarBodyColor.material = Pak;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagPak;
		}
		
		if (ChangeCarColor.CheckColorSelection == 9) {
			CarBodyColor.material = Russia;
				nationalAnthemPlayer.clip =	nationalAnthems[ChangeCarColor.CheckColorSelection-1];
			nationalAnthemPlayer.Play ();
			nationalAnthemPlayer.loop = true;
			BackFlag.material = FrontFlagRussia;
		}

		// No anthem and no flag change here, so the audio source and BackFlag keep whatever the
		// scene gave them.
		if (ChangeCarColor.CheckColorSelection == 10) {
			CarBodyColor.material = GreenPlan;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
