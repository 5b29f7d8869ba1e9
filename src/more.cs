/*
 * Downloads a link and an image address as text, then the image itself. The image is shown on this
 * object's material and as a GUI button that opens the link when clicked.
 */
using UnityEngine;
using System.Collections;

public class more : MonoBehaviour {
	
string adstxt = "http://m.elrano.example/ads.txt";
string imgtxt = "http://m.elrano.example/photo.txt";
public string gameurl;
public string photourl;
public Texture2D image;
public GUIStyle mainStyle;
public Texture2D moreicon;

	
	// Use this for initialization
	IEnumerator Start () {
	
	// Placeholder texture that stays in place until the downloaded image replaces it.
	renderer.material.mainTexture = new Texture2D(4, 4, TextureFormat.DXT1, false);

    WWW adstext = new WWW(adstxt);
    yield return adstext;
    
    gameurl = adstext.text;
    
    WWW photo = new WWW(imgtxt);
    yield return photo;
    photourl = photo.text;
    
    WWW www = new WWW(photourl);
    yield return www;
    renderer.material.mainTexture = www.texture;
    
    image = www.texture;
	
	}
	
	void OnGUI()
	{
		// Clicks do nothing while the link text is empty.
		if (GUI.Button (new Rect(10, 220, 200, 200), image, mainStyle) && !string.IsNullOrEmpty(gameurl))
		{
			Application.OpenURL(gameurl);
		}
		
		if (image == null)
		{
		
		 // Keeps the icon off-screen until the image has arrived.
		 GUI.Button (new Rect(-500, 150, 200, 200), moreicon, mainStyle);

		}
		else
		{
		GUI.Button (new Rect(13, 150, 200, 200), moreicon, mainStyle);
		}
	}
}
