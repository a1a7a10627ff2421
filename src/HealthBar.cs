using UnityEngine;

public class HealthBar : MonoBehaviour {

	public Transform target;
	public float position;
	// Use this for initialization
	void Start () {
		if (target != null) {
	
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (target != null) {
						Vector3 screen_point = Camera.main.WorldToScreenPoint (new Vector3(target.transform.position.x,target.transform.position.y+position,target.transform.position.z));
			transform.position = screen_point;
					}
		if (target == null) {
			Destroy(gameObject);
		}
	}
}
