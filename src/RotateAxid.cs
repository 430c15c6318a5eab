using UnityEngine;
using UnityEngine.UI;


public class RotateAxid : MonoBehaviour
{
	public float Speed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Multiplying by deltaTime makes Speed degrees per second around local Z, whatever the
        // frame rate.
        this.transform.Rotate(0.0f, 0.0f, Speed * Time.deltaTime);
    }
}
