using UnityEngine;

/// <summary>
/// Holds whether the zombies are active; starting_zombies sets it when its object is enabled.
/// </summary>
public class Instantiate_Zombies : MonoBehaviour
{
    public static bool ActiveZombies;
}
