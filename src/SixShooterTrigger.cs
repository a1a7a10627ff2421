/*
 * Checks for a left click every frame, raycasts at the click point and acts only when the hit
 * object is named TrigrButton. A shot needs BR.reload and BR.lod true and BR.i from 1 to 6, and
 * each shot lowers BR.i by one.
 */
using UnityEngine;

public class SixShooterTrigger : MonoBehaviour {
    float DelayTime;
    public BulletRounder BR;
    public Animation triger;
    public GameObject fireEffect;
    public GameObject reload;
    public GameObject shootSound;
    public AudioClip shoot;
    public GameObject ClickSound;
    public AudioClip click;
    public GameObject BulletFallSound;
    public AudioClip BulletSound;
    // Use this for initialization
    void Start () {
        fireEffect.SetActive(false);

        reload.SetActive(false);
        
	}
	
	// Update is called once per frame
	void Update () {
        DelayTime += Time.deltaTime;

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Input.mousePosition, Vector2.zero, 100f);
            if (hit.transform != null && hit.transform.name == "TrigrButton")
            {
                Debug.Log("triggerButton");
                if (BR.reload == true && BR.i <= 6 && BR.i > 0 && BR.lod==true)
                {
                    triger.Play("fire");
                    shootSound.GetComponent<AudioSource>().PlayOneShot(shoot);
                    new WaitForSeconds(1.0f);
                    BulletFallSound.GetComponent<AudioSource>().PlayOneShot(BulletSound);
                    BR.i--;
                }
                else if (BR.reload == true && BR.i == 0)
                {
                    BR.loder.Play("loderClose");
                    reload.SetActive(true);
                    ClickSound.GetComponent<AudioSource>().PlayOneShot(click);
                }
            }
        }
    }
}
