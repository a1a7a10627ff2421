/*
 * Sends OnMouseDown to the object whose 3D collider a new touch hits, using a main-camera ray.
 */
using UnityEngine;

public class TouchToMouse : MonoBehaviour
{
	void Update()
	{
		foreach (Touch touch in Input.touches)
		{
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit))
			{
				// Only touches in their first frame send the message, so a held touch triggers
				// once.
				if (touch.phase == TouchPhase.Began)
				{
					hit.transform.gameObject.SendMessage("OnMouseDown");
				}
			}
		}
	}
}
