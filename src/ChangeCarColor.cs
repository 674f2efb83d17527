/*
 * Applies a nation-themed material to the car body and front flag, and stores the choice in the
 * static CheckColorSelection, numbered 1 to 10. Start reads that number to restyle the car when
 * the scene opens. Each public method applies one option at once and stores its number. Because
 * the field is static, the value outlives this object and ChangeColorInGame reads it again later.
 */
using UnityEngine;

public class ChangeCarColor : MonoBehaviour {

		//Default CheckColorSelection = 1 once game start check what is the color in List of color in "LIST CAR PRINTED" if should be onw this parameter
	public static int CheckColorSelection = 1;
	/// <summary>
	/// Filled from this GameObject's own Renderer in Start, and the public methods use it, so they
	/// depend on Start having run first.
	/// </summary>
	private Renderer CarBodyColor;

	public Renderer BackFlag;
	/// <summary>
	/// Only the front flag is restyled here, and option 10 leaves it with whatever material it last
	/// had.
	/// </summary>
	public Renderer FrontFlag;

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



	/// <summary>
	/// These pair with the body materials above by nation. GreenPlan has no flag partner.
	/// </summary>
	public Material FrontFlagPak;
	public Material FrontFlagIndia;
	public Material FrontFlagChina;
	public Material FrontFlagJapan;
	public Material FrontFlagAmerica;
	public Material FrontFlagBrazil;
	public Material FrontFlagGermany;
	public Material FrontFlagNato;
	public Material FrontFlagRussia;


	void Start () {
	
		//Coloring Car At the Start Game
		//Commom RedCarBoday
		//LIST CAR PRINTED 
		CarBodyColor = this.gameObject.GetComponent<Renderer>();


		// The ifs are independent, and a number outside 1 to 10 matches none, so the materials set
		// on the renderers in the editor stay.
		if(CheckColorSelection == 1) {
			CarBodyColor.material = America;
			FrontFlag.material = FrontFlagAmerica;
		}

		if (CheckColorSelection == 2) {
			CarBodyColor.material = Brazil;
			FrontFlag.material = FrontFlagBrazil;
		}

		if (CheckColorSelection == 3) {
			CarBodyColor.material = China;
			FrontFlag.material = FrontFlagChina;
		}

		if (CheckColorSelection == 4) {
			CarBodyColor.material = Germany;
			FrontFlag.material = FrontFlagGermany;
		}

		if (CheckColorSelection == 5) {
			CarBodyColor.material = India;
			FrontFlag.material = FrontFlagIndia;
		}

		if (CheckColorSelection == 6) {
			CarBodyColor.material = Japan;
			FrontFlag.material = FrontFlagJapan;
		}

		if (CheckColorSelection == 7) {
			CarBodyColor.material = Nato;
			FrontFlag.material = FrontFlagNato;
		}

		if (CheckColorSelection == 8) {
			CarBodyColor.material = Pak;
			FrontFlag.material = FrontFlagPak;
		}

		if (CheckColorSelection == 9) {
			CarBodyColor.material = Russia;
			FrontFlag.material = FrontFlagRussia;
		}
		if (CheckColorSelection == 10) {
			CarBodyColor.material = GreenPlan;
		}


	}

	/// <summary>
	/// Each option method sets the same pair of renderers as its Start branch and stores its
	/// number. For example, BrazilF stores 2, so a later Start here or in ChangeColorInGame picks
	/// the Brazil materials.
	/// </summary>
	public void AmericaF() {
		CarBodyColor.material = America;
		FrontFlag.material = FrontFlagAmerica;
		CheckColorSelection = 1;
	}

	public void BrazilF() {
		CarBodyColor.material = Brazil;
		FrontFlag.material = FrontFlagBrazil;
		CheckColorSelection = 2;
	}

	public void ChinaF() {
		CarBodyColor.material = China;
		FrontFlag.material = FrontFlagChina;
		CheckColorSelection = 3;
	}

	public void GermanyF() {
		CarBodyColor.material = Germany;
		FrontFlag.material = FrontFlagGermany;
		CheckColorSelection = 4;
	}

	public void IndiaF() {
		CarBodyColor.material = India;
		FrontFlag.material = FrontFlagIndia;
		CheckColorSelection = 5;
	}

	public void JapanF() {
		CarBodyColor.material = Japan;
		FrontFlag.material = FrontFlagJapan;
		CheckColorSelection = 6;
	}

	public void NatoF() {
		CarBodyColor.material = Nato;
		FrontFlag.material = FrontFlagNato;
		CheckColorSelection = 7;
	}

	public void PakF() {
		CarBodyColor.material = Pak;
		FrontFlag.material = FrontFlagPak;
		CheckColorSelection = 8;
	}

	public void RussiaF() {
		CarBodyColor.material = Russia;
		FrontFlag.material = FrontFlagRussia;
		CheckColorSelection = 9;
	}

	public void BlueColorF() {
		CheckColorSelection = 10;
		CarBodyColor.material = GreenPlan;
	}
}
