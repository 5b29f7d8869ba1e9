using UnityEngine;

public class findcoins : MonoBehaviour {

	public Transform coins;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	// This is looked up every frame because coins are spawned and destroyed during play. It is
	// null while none exists.
	coins = GameObject.Find("coin(Clone)")?.transform;
	if (coins != null)
	transform.LookAt (coins);
	}
}
