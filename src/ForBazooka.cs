/*
 * Runs a single-rocket launcher cycle gated by three flags. lod is set by LoderAnimtion, L is set
 * by GunLock once lod is true, and fr is set by lanch when a rocket is loaded. FireRocket fires
 * only when fr and L are both true and then clears them. In the same call it moves the rocket back
 * to R1Pos, shows the loader bullet and plays the loader-return animation. Start clears all three
 * flags.
 */
using UnityEngine;

public class ForBazooka : MonoBehaviour
{
    public Animator rocket;
    public Animation fire;
    public GameObject R1;
    public GameObject R1Pos;
    public bool fr;
    public  GameObject loderBullet;
    public GameObject BazookaFire;
    public AudioClip fireSound;
    public GameObject BazookaLoad;
    public AudioClip LoadSound;
    public GameObject fireEffect;
    public GameObject ShellSound;
    public AudioClip ShellFallingSound;
    public GameObject clickSound;
    public AudioClip Click;
    public Animator lockOfGun;
    public bool L;

    public Animator loder;
    public GameObject loderSound;
    public AudioClip soundOfLoder;
    public bool lod;

    // Use this for initialization
    int a;
    void Start()
    {
        fireEffect.SetActive(false);
        a++;
        lod = false;
        fr = false;
        L = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void LoderAnimtion()
    {
            loder.Play("loder");
            if (!loderSound.GetComponent<AudioSource>().isPlaying)
            {
                loderSound.GetComponent<AudioSource>().PlayOneShot(soundOfLoder);
            }
            lod = true;
    }

    public void GunLock()
    {
        
            // Without an earlier LoderAnimtion call the lock is refused and L stays false, which
            // keeps FireRocket from firing.
            if (lod == true)
            {
                lockOfGun.Play("lockOf");
                L = true;
            }
        

    }

    public void lanch()
    {
        // fr blocks loading twice: a second call before a shot does nothing.
        if (fr == false)
        {
            rocket.Play("bulletIn");
            if (!BazookaLoad.GetComponent<AudioSource>().isPlaying)
            {
                BazookaLoad.GetComponent<AudioSource>().PlayOneShot(LoadSound);
            }
            fr = true;
        }
    }
    public void FireRocket()
    {
        // A shot needs both a loaded rocket (fr) and the lock (L); the lock animation is replayed
        // and both flags cleared afterwards.
        if (fr == true && L == true)
        {
            fire.Play("fire");
            if (!BazookaFire.GetComponent<AudioSource>().isPlaying)
            {
                BazookaFire.GetComponent<AudioSource>().PlayOneShot(fireSound);
            }
            if (!ShellSound.GetComponent<AudioSource>().isPlaying)
            {
                ShellSound.GetComponent<AudioSource>().PlayOneShot(ShellFallingSound);
            }
            lockOfGun.Play("lock");
            fr = false;
            loderBullet.SetActive(false);
            L = false;
        }
        // Runs right after a shot, since the first block cleared both flags, and also when neither
        // was set. Example: fr true and L false matches neither block, so nothing happens. fr
        // false and L true also does nothing.
        if (fr == false && L == false)
        {
            R1.transform.position = R1Pos.transform.position;
            loder.Play("loderIn");
            loderBullet.SetActive(true);
            if (!clickSound.GetComponent<AudioSource>().isPlaying)
            {
                clickSound.GetComponent<AudioSource>().PlayOneShot(Click);
            }
        }
        
    }
}
