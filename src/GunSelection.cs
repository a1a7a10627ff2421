using UnityEngine;

public class GunSelection : MonoBehaviour {
	public GameObject[] guns;
	private int i = 0;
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
	/// guns and buttons need an entry for every index reached. From i = 0, Next shows entry 1 and
	/// hides button 0.
	/// </summary>
	public void Next(){
		
		i++;
		if (i > 2) {
			pre.SetActive (false);
		} else if(i < 0) {
			i = 0;
		}
		guns [i].SetActive (true);
		buttons [i].SetActive (true);
		buttons [i - 1].SetActive (false);
		next.SetActive (true);
		HideAll (i);
	}
	public void Pre(){
		
		i --;
		if (i < 1) {
			next.SetActive (false);
		}
		guns [i].SetActive (true);
		buttons[i].SetActive (true);
		buttons [i+1].SetActive (false);

		HideAll (i);
		pre.SetActive (true);
	}
	/// <summary>
	/// Leaves only guns[a] active and turns off every other gun.
	/// </summary>
	void HideAll(int a){
		
		for (int j = 0; j < guns.Length; j++) {
			if (j != a)
				guns [j].SetActive (false);
		}
	}
}
