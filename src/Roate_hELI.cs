using UnityEngine;

public class Roate_hELI : MonoBehaviour {
    public float Speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Negative z turns it clockwise seen from the default camera. Speed is in degrees per
        // second: 90 gives a quarter turn each second, at any frame rate.
        transform.Rotate(0, 0,-1* Speed * Time.deltaTime);
    }
}
