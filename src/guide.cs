/*
 * Shows the guide panel when onclick is called and hides it again on onback.
 */
using UnityEngine;

public class guide : MonoBehaviour
{
    public GameObject guidepanel, back;
    public void onback()
    {
        guidepanel.SetActive(false);
    }


    public void onclick()
    {
        guidepanel.SetActive(true);

    }
}
