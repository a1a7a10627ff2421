using UnityEngine;

public class ScreenCap : MonoBehaviour {
    private int m=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(Input.GetKeyDown (KeyCode.Return))
		{
			Application.CaptureScreenshot("transport"+PlayerPrefs.GetInt ("Screen")+".png",3);
            PlayerPrefs.SetInt("Screen", PlayerPrefs.GetInt("Screen") + 1);
    }
}
}
