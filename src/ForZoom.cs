/*
 * Moves the camera object between two preset positions. Each move shows the button for the
 * opposite move and hides its own.
 */
using UnityEngine;

public class ForZoom : MonoBehaviour
{
    public GameObject Mcam;
    bool zoomIn = true;
    public GameObject pos1;
    public GameObject pos2;
    public GameObject Zoom_In;
    public GameObject Zoom_Out;

    void Start()
    {
        // Only Zoom_In is hidden at start, and the camera keeps its placed position until ZoomIn
        // or ZoomOut is called.
        Zoom_In.SetActive(false);
    }

    void Update()
    {

    }
    public void ZoomIn()
    {
        Debug.Log("zoomIN");
        Zoom_Out.SetActive(true);
        Zoom_In.SetActive(false);
        Mcam.transform.position = pos1.transform.position;
    }
    public void ZoomOut()
    {
        Zoom_In.SetActive(true);
        Zoom_Out.SetActive(false);
        Mcam.transform.position = pos2.transform.position;
    }
}
