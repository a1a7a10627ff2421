/*
 * Lets the player drag this object up and down. The first time it reaches maxposition, it plays
 * its own BulletRounder animation and BR.InSound, hides Bullet1 to Bullet6, sets BR.i to 0 and
 * clears BR.r, BR.reload and BR.lod. It then sets c, which blocks repeats here and lets RounderUp
 * call BR.RounderAnimation once before clearing c again.
 */
using UnityEngine;

public class magzndrg : MonoBehaviour {
    public float maxposition;
    public Vector3 currPosition;
    public bool c;
    public BulletRounder BR;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 InitialPos;
    // Use this for initialization
    void Start()
    {
        c = false;
      
    }


  

    // Update is called once per frame
    void Update()
    {

        currPosition = transform.localPosition;

    }
    private void OnMouseDown()
    {

        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z));


    }
    void OnMouseDrag()
    {

        Debug.Log(currPosition);

        Vector3 currentScreenPoint = new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        transform.position = currentPosition;
        
      
        // c starts false from Start, so only the first crossing of maxposition triggers until
        // RounderUp clears it. Later drags above maxposition only move the object.
        if (gameObject.transform.position.y >= maxposition && c == false  )
        {
            gameObject.GetComponent<Animator>().Play("BulletRounder");
            BR.r = false;
            BR.reload = false;

          if(!BR.RounderInSound.GetComponent<AudioSource>().isPlaying)
            {
                BR.RounderInSound.GetComponent<AudioSource>().PlayOneShot(BR.InSound);
            }
           

            Debug.Log("!r");
            BR.Bullet1.SetActive(false);
            BR.Bullet2.SetActive(false);
            BR.Bullet3.SetActive(false);
            BR.Bullet4.SetActive(false);
            BR.Bullet5.SetActive(false);
            BR.Bullet6.SetActive(false);
            BR.i = 0;
            BR.lod = false;  
            c = true;
        }

    }
}
