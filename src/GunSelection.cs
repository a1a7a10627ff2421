using UnityEngine;

public class GunSelection : MonoBehaviour {
	public GameObject[] guns;
	private int current = 0;
	public GameObject next;
	public GameObject pre;
	public GameObject[] buttons;
	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update () {


	}
	/// <summary>
	/// guns and buttons need an entry for every index reached. From current = 0, Next shows entry 1 and
	/// hides button 0.
	/// </summary>
	public void Next(){
		
		current++;
		if (current > 2) {
			pre.SetActive (false);
		} else if(current < 0) {
			current = 0;
		}
		guns [current].SetActive (true);
		buttons [current].SetActive (true);
		buttons [current - 1].SetActive (false);
		next.SetActive (true);
		HideOthers (current);
	}
	public void Pre(){
		
		current --;
		if (current < 1) {
			next.SetActive (false);
		}
		guns [current].SetActive (true);
		buttons[current].SetActive (true);
		buttons [current+1].SetActive (false);

		HideOthers (current);
		pre.SetActive (true);
	}
	/// <summary>
	/// Leaves only guns[shown] active and turns off every other gun.
	/// </summary>
	void HideOthers(int shown){
		
		for (int j = 0; j < guns.Length; j++) {
			if (j != shown)
				guns [j].SetActive (false);
		}
	}
}
