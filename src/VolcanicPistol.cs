/*
 * lanch plays the bullet-in animation once and arms b. Fire plays the fire animation only when b
 * is armed, then always moves bullet1 back to bulletPosition because b is false by that point.
 */
using UnityEngine;

public class VolcanicPistol : MonoBehaviour {
	
	public Animator bullet;
	public Animation gun;
	public bool b;
	public GameObject bulletPosition;
	public GameObject bullet1;
	void Start () {
		b = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void lanch(){
		if (b == false) {
			bullet.Play ("bulletIn");
		}
		
		
		b = true;
	}
	public void Fire(){
		
		if (b == true) {
			gun.Play ("fire");
			b = false;
		}
		
		
		if (b == false) {

			bullet1.transform.position =bulletPosition.transform.position ;
		}
	}
}
