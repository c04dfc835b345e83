/*
 * Runs the main menu. On start it plays the "bgS" music if it is not already playing and enables
 * the play and rate buttons. Escape slides the "pop" panel in and disables those buttons, and No
 * slides the panel back and re-enables them.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.fullScreen = false;
		
		if(!GameObject.Find("bgS").GetComponent<AudioSource>().isPlaying)
		{
		GameObject.Find("bgS").GetComponent<AudioSource>().Play();
		}
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
	}
	
	void clickPlay() {
		Application.LoadLevel (1);
	}
	void clickRate()
	{
		TsAdsManager.RateUs();
	}

	public void Yes()
	{
		Application.Quit();
	}

	public void clickMore()
	{
	
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}

	public void No()
	{
		// Moves the panel back to x 10.6, the reverse of the Escape move to x 0, over 1.5 seconds
		// with an elastic ease.
		iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x", 10.6f,"y",0f,"time", 1.5f, "easeType", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			iTween.MoveTo(GameObject.Find("pop"), iTween.Hash("x", 0f,"y",0f,"time", 1.5f, "easeType", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", gameObject));
			// The play and rate buttons stay disabled while the panel is out; No re-enables them.
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		}
		
	}
}
