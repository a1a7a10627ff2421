/*
 * Drives the exit flow. Start loads one ad and shows an interstitial, while Quit shows another ad,
 * hides the menu objects and reveals ExitDialog. In that dialog, Yes closes the application and No
 * reloads MainMenue through LM.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitScript : MonoBehaviour
{
    public GameObject Select;
    public GameObject QuitGame;
    public GameObject MoreButton;
    public GameObject RateButton;
    public GameObject SoldierButton;

    public GameObject ExitDialog;
    public LevelManager LM;
    public GameObject title;

  // Use this for initialization
  void Start () 
	{
    AdsTest._LoadChartboostGameOver();

    // GetInt returns 0 for an unset key, so the first launch takes this branch's interstitial and
    // the next launch takes the other one. The flag is saved in PlayerPrefs, so this alternation
    // carries on across sessions.
    if (PlayerPrefs.GetInt("LevelFlagsss") == 0)
    {
        AdsTest._ShowAdmobIntertitial();
        PlayerPrefs.SetInt("LevelFlagsss", 1);
    }
    else
    {
        AdsTest._ShowLeadboltIntertestial();
        PlayerPrefs.SetInt("LevelFlagsss", 0);
    }

        ExitDialog.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	       
	}
	public void Quit()
	{
     

    // Uses its own key, so the alternation on each Quit press runs independently of the one in
    // Start.
    if (PlayerPrefs.GetInt("Lgsss") == 0)
    {
        AdsTest._ShowAdmobIntertitial();
        PlayerPrefs.SetInt("Lgsss", 1);
    }
    else
    {
        AdsTest._ShowChartboostIntertitial();
        PlayerPrefs.SetInt("Lgsss", 0);
    }
    
    Select.SetActive (false);
		QuitGame.SetActive (false);
        MoreButton.SetActive(false);
        SoldierButton.SetActive(false);
        RateButton.SetActive(false);
        ExitDialog.SetActive (true);
     title.SetActive (false);
		

	}
	public void Yes()
	{
				
		Debug.Log ("quit");
		Application.Quit();
	}
	public void No()
	{
		LM.back_MainMenue ();
	}
}
