/*
 * Fires a magazine-fed gun when a press hits an object named TrigrButton. Shots are counted in a,
 * and the reload object is shown once a reaches 7. The starting value of a depends on the loaded
 * scene, and MagzinDown resets it to another per-scene value when a magazine goes in. Objects
 * tagged Pistol fire once per press; others fire repeatedly while the button is held. Both paths
 * are limited to one shot per 0.2 s by DelayTime and need magsin, which MagzinDown toggles, to be
 * true.
 */
using UnityEngine;

public class ForTrigger : MonoBehaviour
{
    public Animation trig;
    public Animator mag;
    public bool magsin;
    public Animation gun;
    public int a;
    public GameObject reload;
    public GameObject trg_sound;
    public AudioClip fire;
    public AudioClip click;
    public AudioClip click2;
    public GameObject trg_click;
    /// <summary>
    /// Seconds since the last shot. It starts at 0, so no shot fires until more than 0.2 s after
    /// the object starts.
    /// </summary>
    float DelayTime = 0.0f;
    /// <summary>
    /// Reduced by the frame time on each handled press. The empty click and reload prompt run while
    /// it is below 1, and playing that click sets it back to 0.1.
    /// </summary>
    float emptyClickTimer;
    public bool tig;
    public GameObject FireEffect;
    public bool isPressed = false;

    void Start()
    {
        FireEffect.SetActive(false);
        emptyClickTimer = 0.1f;
        // Shots available before a reaches 7 equal 7 minus the start value. That gives 20 in
        // Final-Sniper, 19 in Final-m18, 8 in Uzi and 7 in pistol. Any other scene keeps a at its
        // serialized value.
        if (Application.loadedLevelName == "Final-Sniper")
        {
            a = -13;
        }
        if (Application.loadedLevelName == "Final-m18")
        {
            a = -12;
        }
        if (Application.loadedLevelName == "Uzi")
        {
            a = -1;
        }
        if (Application.loadedLevelName == "pistol")
        {
            a = 0;
        }
        reload.SetActive(false);
        // gun stays disabled until the first MagzinDown call enables it.
        gun.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

        DelayTime += Time.deltaTime;
        if (gameObject.tag == "Pistol")
        {
            // GetMouseButtonDown is true only on the frame of the press, so this path fires at
            // most once per tap.
            if (Input.GetMouseButtonDown(0))
            {
                // The pointer's screen position is used directly as the ray origin with a zero
                // direction, so only a 2D collider at that point is found.
                RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero,100);
                if (hit.transform != null && hit.transform.name == "TrigrButton")
                {
                    if (tig == false)
                    {
                        if (magsin == true)
                        {
                            if (a < 7)
                            {
                                // Enforces at least 0.2 s between shots; DelayTime restarts at
                                // each shot.
                                if (DelayTime > 0.2)
                                {
                                    DelayTime = 0.0f;
                                    trig.Play("fire");
                                    new WaitForSeconds(1f);
                                    a = a + 1;
                                    trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
                                    tig = true;
                                }
                            }
                        }
                    }
                }
                // With a magazine in, the click plays on every handled press whose click source is
                // idle, whether or not a shot fired.
                if (magsin == true)
                {
                    if (!trg_click.GetComponent<AudioSource>().isPlaying)
                    {
                        trg_click.GetComponent<AudioSource>().PlayOneShot(click);
                    }
                }
                tig = false;
                // At 7 no more shots fire, the reload prompt is shown, and the click plays when its
                // source is idle.
                if (a == 7)
                {
                    // Because the timer starts at 0.1 and only decreases or is reset to 0.1, this
                    // test passes whenever a equals 7.
                    if (emptyClickTimer < 1)
                    {
                        if (!trg_click.GetComponent<AudioSource>().isPlaying)
                        {
                            emptyClickTimer = 0.1f;
                            trg_click.GetComponent<AudioSource>().PlayOneShot(click);
                        }
                        reload.SetActive(true);
                    }
                }
                emptyClickTimer -= Time.deltaTime;
            }
        }
        else
        {
            // GetMouseButton is true on every frame the button is held. Holding it therefore fires
            // every 0.2 s until a reaches 7.
            if (Input.GetMouseButton(0))
            {
                RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero, 100);
                if (hit.transform != null && hit.transform.name == "TrigrButton")
                {
                    if (tig == false)
                    {
                        if (magsin == true)
                        {
                            // From a start of -1 in Uzi, eight shots raise a to 7, after which
                            // this check stops further shots.
                            if (a < 7)
                            {
                                if (DelayTime > 0.2)
                                {
                                    DelayTime = 0.0f;
                                    trig.Play("fire");
                                    new WaitForSeconds(1f);
                                    a = a + 1;
                                    trg_sound.GetComponent<AudioSource>().PlayOneShot(fire);
                                    tig = true;
                                }
                            }
                        }
                    }
                }
                if (magsin == true)
                {
                    if (!trg_click.GetComponent<AudioSource>().isPlaying)
                    {
                        trg_click.GetComponent<AudioSource>().PlayOneShot(click);
                    }
                }
                tig = false;
                // Same empty-magazine handling as the pistol path: the click and reload prompt
                // follow each held frame once a equals 7.
                if (a == 7)
                {
                    if (emptyClickTimer < 1)
                    {
                        if (!trg_click.GetComponent<AudioSource>().isPlaying)
                        {
                            emptyClickTimer = 0.1f;
                            trg_click.GetComponent<AudioSource>().PlayOneShot(click);
                        }
                        reload.SetActive(true);
                    }
                }
                emptyClickTimer -= Time.deltaTime;
            }
        }
    }

    public void Triggerdown()
    {
        
    }

    // magzine click
    public void MagzinDown()
    {
        Debug.Log("ok");
        // gun is enabled on every magazine action, insert or remove.
        gun.enabled = true;
        if (magsin == false)
        {
            trg_click.GetComponent<AudioSource>().PlayOneShot(click);
            mag.Play("magzine");
            // Values set on insert differ from those set in Start. Uzi's -21 gives 28 shots and
            // Final-Sniper's -8 gives 15, while Final-m18 and pistol match their Start values.
            if (Application.loadedLevelName == "Final-Sniper")
            {
                a = -8;
            }
            if (Application.loadedLevelName == "Final-m18")
            {
                a = -12;
            }
            if (Application.loadedLevelName == "Uzi")
            {
                a = -21;
            }
            if (Application.loadedLevelName == "pistol")
            {
                a = 0;
            }

            reload.SetActive(false);
            // Setting magsin is what re-enables firing in Update.
            magsin = true;
        }
        else if (magsin == true)
        {
            // Removing shows the reload object and clears magsin, so no shots fire until the next
            // insert.
            trg_click.GetComponent<AudioSource>().PlayOneShot(click2);
            reload.SetActive(true);
            mag.Play("magzineOut");
            magsin = false;
            reload.SetActive(true);
        }
    }
}
