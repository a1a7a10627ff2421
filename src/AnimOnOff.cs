/*
 * Shows or hides the assigned Fire object when other code calls On or Off.
 */
using UnityEngine;

public class AnimOnOff : MonoBehaviour
{
    public GameObject Fire;

    public void On()
    {
        Fire.SetActive(true);
    }

    public void Off()
    {
        Fire.SetActive(false);
    }
}
