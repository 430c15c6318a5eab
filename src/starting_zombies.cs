using UnityEngine;

public class starting_zombies : MonoBehaviour
{

    // Use this for initialization
    void OnEnable()
    {
        // Sets a static flag each time this object is enabled, and nothing here resets it.
        Instantiate_Zombies.ActiveZombies = true;
    }
    // Update is called once per frame
    void Update()
    {

    }
}
