using UnityEngine;
using UnityEngine.UI;


public class RotateAxisObj : MonoBehaviour
{
	public float Speed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Multiplying by deltaTime makes Speed degrees per second around local Y, whatever the
        // frame rate.
        this.transform.Rotate(0.0f, Speed * Time.deltaTime, 0.0f);
    }
}
