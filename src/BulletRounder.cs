/*
 * Toggles a six-round cylinder between two states. Each toggle plays an animation, plays a
 * one-shot sound and shows or hides six bullet objects. r records which way the next toggle goes.
 * i and reload are set to match the bullets shown, and the showing branch also hides the reload
 * prompt on the linked SixShooterTrigger. LoderAnimtion is a separate action that plays the loader
 * animation and sets lod.
 */
using UnityEngine;

public class BulletRounder : MonoBehaviour
{
    public Animator rounder ;
    public bool r;
    public GameObject Bullet1;
    public GameObject Bullet2;
    public GameObject Bullet3;
    public GameObject Bullet4;
    public GameObject Bullet5;
    public GameObject Bullet6;
    public int i;
    public GameObject rounderOutSound;
    public GameObject RounderInSound;
    public AudioClip OutSound;
    public AudioClip InSound;
    public bool reload;
    public SixShooterTrigger SST;

    public Animator loder;
    public bool lod;
    public GameObject loderSound;
    public AudioClip soundOfLoder;
	// Use this for initialization
	void Start () {
        r = false;
        reload = false;
        lod = false;
	}
	
	// Update is called once per frame
	

    void Update()
    {
       
    }

    public void LoderAnimtion()
    {
        loder.Play("loder");
        // The sound starts only when its source is idle, so repeated calls do not stack
        // overlapping clips.
        if (!loderSound.GetComponent<AudioSource>().isPlaying)
        {
            loderSound.GetComponent<AudioSource>().PlayOneShot(soundOfLoder);
        }
        lod = true;
    }



	/// <summary>
	/// Each call flips r, so two calls return to the starting state. From true it hides all six
	/// bullets with i at 0. From false it shows them with i at 6.
	/// </summary>
	public void RounderAnimation () {
		if (r == true)
        {
			rounder.Play("BulletRounder");
            if (!RounderInSound.GetComponent<AudioSource>().isPlaying)
            {
                RounderInSound.GetComponent<AudioSource>().PlayOneShot(InSound);
            }
			r = false;
			Debug.Log("!r");
            Bullet1.SetActive(false);
            Bullet2.SetActive(false);
            Bullet3.SetActive(false);
            Bullet4.SetActive(false);
            Bullet5.SetActive(false);
            Bullet6.SetActive(false);
            i = 0;
            reload = false;
        }
        else if (r == false)
        {
			rounder.Play("BulletRounderIn");
            r = true;
            if (!rounderOutSound.GetComponent<AudioSource>().isPlaying)
            {
                rounderOutSound.GetComponent<AudioSource>().PlayOneShot(OutSound);
            }
			Debug.Log("r");
            Bullet1.SetActive(true);
            Bullet2.SetActive(true);
            Bullet3.SetActive(true);
            Bullet4.SetActive(true);
            Bullet5.SetActive(true);
            Bullet6.SetActive(true);
            i = 6;
            reload = true;
            // SST must be assigned here; its reload prompt is hidden once all six bullets are
            // shown.
            SST.reload.SetActive(false);
        }
    }
}
