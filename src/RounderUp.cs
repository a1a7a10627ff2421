/*
 * Lets the player drag this object up and down with the mouse while its screen x and depth stay
 * fixed. When it reaches maxposition while MD.c is true, it calls BR.RounderAnimation once and
 * clears MD.c. Another trigger therefore needs magzndrg to set c again.
 */
using UnityEngine;

public class RounderUp : MonoBehaviour {
    public float maxposition;
    public Vector3   currPosition;
    public BulletRounder BR;
    public magzndrg MD;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 InitialPos;
    // Use this for initialization
    void Start () {
        MD.c = false;
	}
	
	// Update is called once per frame
	void Update () {

        currPosition = transform.localPosition;
    }
    private void OnMouseDown()
    {
        
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // offset is the gap between the object and the world point under the click. Adding it back
        // on every drag keeps the grab point under the cursor, so the object does not jump when
        // dragging starts.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z));


    }
    void OnMouseDrag() {
        

        Debug.Log(currPosition);
        
        

        Vector3 currentScreenPoint = new Vector3(screenPoint.x, Input.mousePosition.y, screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;
        transform.position = currentPosition;

        if (gameObject.transform.position.y >= maxposition && MD.c==true)
        {
            BR.RounderAnimation();
            Debug.Log("RounderAnimation()");
            MD.c = false;
        }

    }
}
