using UnityEngine;

public class rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	float rotationSpeed = 20.0f;
	// Scaling by deltaTime gives 20 degrees per second about Y at any frame rate.
	transform.Rotate(0, rotationSpeed * Time.deltaTime, 0);
	}
}
