/*
 * Runs the menu-to-play flow and the coin loop. Start disables car control, camera and touch
 * controls, loads the saved score and hides the arrow, and StartGame, called from the menu, turns
 * them on. Only one coin is spawned at a time: setting spawning to true lets the next Update place
 * one coin and clear the flag, and picking that coin up sets it true again.
 */
using UnityEngine;

public class gamemanager : MonoBehaviour {

	public GameObject araba;
	public GameObject gameCamera;
	public GameObject mainMenu;
	public GameObject mController;
	public GameObject moreMenu;

	public int score;
	public GUIStyle style;
	public GameObject[] spawnPoint;
	public GameObject para;
	public GameObject arrow;
	public int damage;
	public bool spawning = true;

	void Start () {
		araba = GameObject.Find ("car");
		gameCamera = GameObject.FindGameObjectWithTag("kamera");
		mainMenu = GameObject.FindGameObjectWithTag("Menu");
		mController = GameObject.FindGameObjectWithTag("mcontroller");
		
		//arabanın özelliklerini pasif yapıyoruz oyun başlayana kadar hareket etmesin.
		araba.GetComponent<CarControllerV2>().enabled = false;
		gameCamera.GetComponent<CarCameraScript>().enabled = false;
		
		//moregames
		moreMenu = GameObject.Find ("moregames");
		
		mController.SetActive(false);
		
		spawnPoint = GameObject.FindGameObjectsWithTag("spawns");
		
		// Restores the saved score, which is 0 when no value is stored yet; each pickup adds 10
		// and saves it again, so 30 becomes 40.
		score = PlayerPrefs.GetInt("para");
		arrow = GameObject.FindGameObjectWithTag("arrow");
		arrow.SetActive(false);
		spawning = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKey stays true on every frame while the key is held, and Unity also reports the
		// Android back key as Escape.
		if (Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		
		SpawnCoins ();
	}
	
	void SpawnCoins()
	{
		int spawnCoin = 0;
		// Integer Range excludes its maximum, so three spawn points give an index of 0, 1 or 2.
		int spawnPointNumber = Random.Range(0, spawnPoint.Length);
	
		if (spawning == true)
		{
			Instantiate(para, spawnPoint[spawnPointNumber].transform.position, spawnPoint[spawnPointNumber].transform.rotation);
			spawnCoin = 1;
		}

		if (spawnCoin == 1)
		{
			spawning = false;
		}
		
	}
	
	public void StartGame()
	{
		// Lets the next Update place the first coin.
		spawning = true;
		
		Time.timeScale = 1;
		
		//arabanın özelliklerini aktif yapıyoruz, oyun başlayınca hareket edebilsin.
		araba.GetComponent<CarControllerV2>().enabled = true;
		gameCamera.GetComponent<CarCameraScript>().enabled = true;
	
		//menüyü pasif yapıyoruz, oyun başlayınca menü olmasın.
		mainMenu.SetActive(false);
		
		//Hareket konrol ekranını aktif ediyoruz.
		mController.SetActive(true);
		
		moreMenu.SetActive(false);
		
		arrow.SetActive(true);
		arrow.GetComponent<findcoins>().enabled = true;
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "coin(Clone)")
		{
			Destroy(other.gameObject);
			spawning = true;
			score = score + 10;
			PlayerPrefs.SetInt("para", score);
		}
		
	}
	
	public void GameExit()
	{
		Application.Quit();
	}
	
	public void RateGame()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.cyneno.policecarsimulator");
	}
	
	void OnGUI()
	{
		// Drawn 200 pixels left of the right edge, for example at x = 1080 on a 1280-wide screen.
		GUI.Label(new Rect(Screen.width - 200, 10, 100, 50), "Score: " + score, style);
			
	}

	
}
