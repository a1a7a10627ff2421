/*
 * Gives UI buttons one public method each that switches the game to another scene, either by build
 * index or by a fixed scene name. It also has two methods that hand off to AdsTest for its
 * more-apps and rate-us actions instead of loading a scene.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	int a = 2;
	// Use this for initialization
	void Start () {
			
	
	}
	
	public void LoadLevel(int index)
	{
		Application.LoadLevel(index)	;
	}
	/// <summary>
	/// back and SelectLevel both load levelSelection, so either one can be wired to a button that
	/// leads there.
	/// </summary>
	public void back(){
		Application.LoadLevel ("levelSelection");
	}
	public void SelectLevel(){
		Application.LoadLevel ("levelSelection");
	}
	public void back_MainMenue(){
		Application.LoadLevel ("MainMenue");
	}
	public void More(){
		AdsTest.MoreApps ();
	}
	public void Rateus(){
		AdsTest.RateUs ();
	}
	public void Hint_SixShooter(){
		Application.LoadLevel ("HintSixShooter");
	}
	public void Hint_Volcanic(){
		Application.LoadLevel ("HintVolcanic");
	}
	public void Hint_DoubleNali(){
		Application.LoadLevel ("HintdoubleNali");
	}
	public void Hint_SingelNali(){
		Application.LoadLevel ("HintSingleNali");
	}
	public void Back_to_SixShooter(){
		Application.LoadLevel ("SixShooter");
	}
	public void Back_to_Volcanic(){
		Application.LoadLevel ("Volcanic");
	}
	public void Back_to_DoubleNali(){
		Application.LoadLevel ("DoubleNali");
	}
	public void Back_to_SingelNali(){
		Application.LoadLevel ("SingelNali");
	}
}
