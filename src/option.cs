/*
 * Hides the options panel when the scene starts, shows it on onclick, and hides it again on
 * onback.
 */
using UnityEngine;

public class option : MonoBehaviour
{
    public GameObject optionpanel, back;
    // Use this for initialization
    public void Start()
    {
        optionpanel.SetActive(false);
    }
    public void onclick()
    {
        optionpanel.SetActive(true);

    }
    public void onback()
    {
        optionpanel.SetActive(false);
    }

}
