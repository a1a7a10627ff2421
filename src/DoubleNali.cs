/*
 * Drives a two-rocket launcher through a load-and-fire cycle using flags shared by its public
 * methods. Ghora plays the loader animation and sets lod and fr. DoubleNaliloder toggles
 * IsBulletIn with the NaliFill animations and returns both rockets to their start positions when
 * IsBulletIn becomes true. lanch and lanch2 each add one rocket to i while IsBulletIn is true and
 * fr is false. FireRocket fires when fr is true, IsBulletIn is false, lod is set and i is above
 * zero, and it decrements i. Otherwise it clears fr and, at i of 0, restores the loader and
 * rockets.
 */
using UnityEngine;

public class DoubleNali : MonoBehaviour {
	public Animator rocket;
	public Animator rocket2;
	public Animation fire;
	public GameObject R1;
	public GameObject R2;
	public GameObject R1Pos;
	public GameObject R2Pos;
	public bool fr;
	public GameObject loderBullet;
    public GameObject loderBullet2;
	public GameObject BazookaFire;
	public AudioClip fireSound ;
    public GameObject BazookaLoad ;
    public AudioClip LoadSound ;
    public GameObject fireEffect;
    public GameObject clickSound;
    public AudioClip Click;
    public bool IsBulletIn;
    public Animator NaliFill;
    public GameObject BulletButton;
    public GameObject BulletButton2;
    public GameObject AnimatedBullet;
    public GameObject AnimatedBullet2;
    public GameObject reload;
    public AudioClip reloadSound;
    public int i;


    public Animator loder;
    public bool lod;
    public GameObject loderSound;
    public AudioClip soundOfLoder;



    // Use this for initialization
    int a;
	void Start () {
        fireEffect.SetActive(false);
        a++;
        IsBulletIn = false;
        fr = false;
        AnimatedBullet.SetActive(false);
        AnimatedBullet2.SetActive(false);
        BulletButton.SetActive(false);
        BulletButton2.SetActive(false);
        lod = false;
    }

    void Update()
    {
       
    }
	public void Ghora(){

		// Acts only while IsBulletIn is false. Setting fr here keeps lanch and lanch2 from loading
		// until DoubleNaliloder sets IsBulletIn and clears fr.
		if (!IsBulletIn) {
            loder.Play("loder");
            if (!loderSound.GetComponent<AudioSource>().isPlaying)
            {
                loderSound.GetComponent<AudioSource>().PlayOneShot(soundOfLoder);
            }
            lod = true;
            fr = true;
		}



	}
	public void DoubleNaliloder(){
		
		if(!IsBulletIn){
            if (!reload.GetComponent<AudioSource>().isPlaying)
            {
                reload.GetComponent<AudioSource>().PlayOneShot(reloadSound);
            }
            // This branch sets IsBulletIn and clears fr; the rockets are put back at R1Pos and
            // R2Pos before any loading.
            NaliFill.Play("naliOpen");
            IsBulletIn = true;
            Debug.Log("naliopen");
            R1.transform.position = R1Pos.transform.position;
			R2.transform.position = R2Pos.transform.position;
			loderBullet.SetActive (true);
			loderBullet2.SetActive(true);
            Debug.Log("hi");
            BulletButton.SetActive(true);
            // Clamps a negative count up to 0, so loads counted by lanch and lanch2 start from
            // zero.
            if(i < 0)
            {
                i =0;
            }
            // Clearing fr is what lets lanch and lanch2 count rockets. It also keeps FireRocket
            // from firing until the other branch sets fr again.
            fr = false;

		}
		else if(IsBulletIn){
            if (!clickSound.GetComponent<AudioSource>().isPlaying)
            {
                clickSound.GetComponent<AudioSource>().PlayOneShot(Click);
            }
            // This branch clears IsBulletIn and sets fr, the two conditions FireRocket needs
            // besides lod and a positive i.
            NaliFill.Play("NaliClose");
            Debug.Log("naliClose");
            IsBulletIn = false;
            fr = true;
			
		}

	}
	/// <summary>
	/// Each accepted call hides BulletButton and shows BulletButton2, while lanch2 does the
	/// reverse, so the visible button alternates between the two methods. Every accepted call adds
	/// one to i.
	/// </summary>
	public void lanch(){
		if (!fr) {
            if (IsBulletIn) {
                BulletButton.SetActive(false);
                BulletButton2.SetActive(true);
                rocket.Play("BulletIn");
                if (!BazookaLoad.GetComponent<AudioSource>().isPlaying)
                {
                    BazookaLoad.GetComponent<AudioSource>().PlayOneShot(LoadSound);
                }
                fr = false;
                i++;
            }
             
		}

	}
	public void lanch2(){
		if (!fr) {
            if (IsBulletIn) {
                BulletButton.SetActive(true);
                BulletButton2.SetActive(false);
                rocket2.Play("bullet2In");
                if (!BazookaLoad.GetComponent<AudioSource>().isPlaying) {
                    BazookaLoad.GetComponent<AudioSource>().PlayOneShot(LoadSound);
                }
                // i grows by one for each accepted call, so pressing the same visible button path
                // twice counts twice.
                i++;
            }
           
		}

	}
	/// <summary>
	/// Example from Start with i at 0: Ghora sets lod and fr. DoubleNaliloder sets IsBulletIn and
	/// clears fr. lanch and lanch2 raise i to 2. DoubleNaliloder again clears IsBulletIn and sets
	/// fr. FireRocket then fires twice, lowering i to 1 and then 0. A third call takes the else
	/// branch and restores the loader.
	/// </summary>
	public void FireRocket(){
		if (fr == true && IsBulletIn == false && i > 0 && lod == true) {
            fire.Play("DoubleNAli");
            if (!BazookaFire.GetComponent<AudioSource>().isPlaying)
            {
                BazookaFire.GetComponent<AudioSource>().PlayOneShot(fireSound);
            }
            // fr stays true after a shot, so further calls keep firing while i remains above zero.
            fr = true;
			loderBullet.SetActive (false);
			loderBullet2.SetActive (false);
            i--;


        }
		else {
			// Clearing fr means the next FireRocket call fails its first check until
			// DoubleNaliloder or Ghora sets fr again.
			fr = false;
			// The reset runs only when the count has reached 0. With rockets still counted, the
			// call just clears fr.
			if (fr == false && i == 0) {
				loder.Play("loderIn");
				R1.transform.position = R1Pos.transform.position;
				R2.transform.position = R2Pos.transform.position;
				loderBullet.SetActive (true);
				loderBullet2.SetActive (true);
	            if (!clickSound.GetComponent<AudioSource>().isPlaying)
	            {
	                clickSound.GetComponent<AudioSource>().PlayOneShot(Click);
	            }
	        }
		}


	}
}
