using UnityEngine;

public class menu : MonoBehaviour {
	public gamemanager gManager;

	// Use this for initialization
	void Start () {
	
	// The buttons below call through this reference, so a gamemanager must be in the scene.
	gManager = FindObjectOfType (typeof(gamemanager)) as gamemanager;


	}
	
	// Update is called once per frame
	
	void Update () {
	
	}
	
	public void gameStart()
	{
	gManager.StartGame();

	}
	
	public void gameRate()
	{
	gManager.RateGame();
	
	}
	
	public void gameExit()
	{
	gManager.GameExit();
	}


}
