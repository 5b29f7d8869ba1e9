using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
	public string levelToLoad;
	public GameObject background;
	public GameObject loadingText;
	public GameObject progressBar;
	private int loadProgress = 0;
	
	void Start ()
	{
		//Deactives all custom loading Objects in the scene
		background.SetActive(false);
		loadingText.SetActive(false);
		progressBar.SetActive(false);
		StartCoroutine(DisplayLoadingScreen(levelToLoad));
	}
	
	/// <summary>
	/// Runs the load over several frames. Each yield of null lets the text and bar redraw before
	/// isDone is checked again.
	/// </summary>
	IEnumerator DisplayLoadingScreen(string level)
	{
		//Activates Objects
		background.SetActive(true);
		loadingText.SetActive(true);
		progressBar.SetActive(true);
		
		//Setting Progress Bar to 0,0
		progressBar.transform.localScale = new Vector3(loadProgress, progressBar.transform.localScale.y, progressBar.transform.localScale.z);
		loadingText.guiText.text = "Loading Game " + loadProgress + " %";
		
		//Asynchronous load
		AsyncOperation async = Application.LoadLevelAsync(level);

		//While loading...
		while (!async.isDone)
		{
			//Update the current loaded progress in %
			loadProgress = (int)(async.progress * 100);
			// progress runs from 0 to 1, so 0.45 shows as 45 %, while the bar's x scale takes the
			// raw 0.45.
			loadingText.guiText.text = "Loading Game " + loadProgress + " %"; 
			//Update the Progress Bar
			progressBar.transform.localScale = new Vector3(async.progress, progressBar.transform.localScale.y, progressBar.transform.localScale.z);
			yield return null;
		}
		// Load complete
	}
}
