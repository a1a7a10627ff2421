/*
 * Runs a single-tube launcher as a small state machine driven by UI calls, with IsBulletIn, fr and
 * lod as the shared flags. A shot needs this order: DoubleNaliloder opens the tube (IsBulletIn
 * true, lod cleared), lanch loads it (fr true), DoubleNaliloder again closes it, LoderAnimtion
 * then sets lod, and FireRocket fires. Each sound plays only when its source is not already
 * playing, so rapid presses do not stack audio.
 */
using UnityEngine;

public class SingleNali : MonoBehaviour {
	public Animator rocket;
	public Animation fire;
	public GameObject R1;
	public GameObject R1Pos;
	public bool fr;
	public GameObject loderBullet;
	public GameObject BazookaFire;
	public AudioClip fireSound;
	public GameObject BazookaLoad;
	public AudioClip LoadSound;
	public GameObject fireEffect;
	public GameObject clickSound;
	public AudioClip Click;
	public bool IsBulletIn;
	public Animator NaliFill;
	public GameObject BulletButton;
	public GameObject AnimatedBullet;
	public GameObject reload;
	public AudioClip reloadSound;
	public Animator loder;
	public GameObject loderSound;
	public AudioClip soundOfLoder;
	public bool lod;
    int a;
	void Start () {
        fireEffect.SetActive(false);
        a++;
        IsBulletIn = false;
		fr = false;
		AnimatedBullet.SetActive (false);
		BulletButton.SetActive (false);
		lod = false;
	}
	public void LoderAnimtion(){
		if (IsBulletIn == false) {
			loder.Play ("loder");
			if(!loderSound.GetComponent<AudioSource> ().isPlaying)

			{
				loderSound.GetComponent<AudioSource> ().PlayOneShot (soundOfLoder);
			
			}
			lod = true;
		}
	
	}
	// Update is called once per frame
	void Update () {


	}
	public void DoubleNaliloder(){
		if (IsBulletIn == false) {
			if(!reload.GetComponent<AudioSource> ().isPlaying)
			{
				reload.GetComponent<AudioSource> ().PlayOneShot (reloadSound);

			}
			NaliFill.Play ("naliOpen");
			IsBulletIn = true;
			Debug.Log ("naliopen");
			AnimatedBullet.SetActive (true);
			BulletButton.SetActive (true);
			lod = false;

		} else if(IsBulletIn==true) {
			if(!clickSound.GetComponent<AudioSource> ().isPlaying)
			{
				clickSound.GetComponent<AudioSource> ().PlayOneShot (Click);
			}
			NaliFill.Play ("NaliClose");
			Debug.Log ("naliClose");
			IsBulletIn = false;
			AnimatedBullet.SetActive (false);
		
		}
	
	}
	public void lanch(){
		// Needs an open tube. fr stays true until FireRocket fires, so calling this again in the
		// meantime does nothing.
		if (fr == false && IsBulletIn == true) {
			rocket.Play ("BulletIn");
			if(!BazookaLoad.GetComponent<AudioSource> ().isPlaying)
			{
				BazookaLoad.GetComponent<AudioSource> ().PlayOneShot (LoadSound);

			}
			fr = true;	
		}
	}

	public void FireRocket(){
		if (fr==true && IsBulletIn==false && lod==true) {
			fire.Play ("DoubleNAli");
			if(!BazookaFire.GetComponent<AudioSource> ().isPlaying)
			{
				BazookaFire.GetComponent<AudioSource> ().PlayOneShot (fireSound);
			}
			fr=false;
			loderBullet.SetActive (false);	
		}
		// This block also runs right after a successful shot, because fr was just cleared. So each
		// shot moves R1 back to R1Pos and shows loderBullet again. It does the same whenever fr is
		// false and no shot was fired.
		if (fr == false) {
			R1.transform.position = R1Pos.transform.position;
			loder.Play ("loderIn");
			loderBullet.SetActive(true);
			if(!clickSound.GetComponent<AudioSource> ().isPlaying)
			{
				clickSound.GetComponent<AudioSource> ().PlayOneShot (Click);
			}
		}
	}
}
