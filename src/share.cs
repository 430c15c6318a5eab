/*
 * When onclcik is called, opens a web link in the device's browser or store app.
 */
using UnityEngine;

public class share : MonoBehaviour {
    public GameObject shares;

    public void onclcik()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID&hl=en");
    }

    void Update () {
		
	}
}
