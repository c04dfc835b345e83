/*
 * Fills a progress slider by a fixed step each frame while keeping landscape orientation. When the
 * slider reaches 1, it shows an interstitial ad and loads the scene chosen by
 * GameManager.Instance.SelectionJ.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
	public Slider slider;
	public bool isOK = true;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		if (isOK) {
						if (slider.value < 1) {
								// At 0.006 per frame, a slider starting at 0 needs about 167
								// frames to reach 1.
								slider.value += 0.006f;
						}
			else 
			{
				Debug.Log("else");
				// Clearing isOK before the ad and load means later frames skip this branch, so
				// they run only once.
				isOK=false;
				TsAdsManager.ShowAdmobInterstitial();
				if(GameManager.Instance.SelectionJ == 1)
					Application.LoadLevel(3);
				if(GameManager.Instance.SelectionJ == 2)
					Application.LoadLevel(4);
				if(GameManager.Instance.SelectionJ == 3)
					Application.LoadLevel(5);
				if(GameManager.Instance.SelectionJ == 4)
					Application.LoadLevel(6);
				if(GameManager.Instance.SelectionJ == 5)
					Application.LoadLevel(12);
				if(GameManager.Instance.SelectionJ == 6)
					Application.LoadLevel(13);

			}
				}


		}





}
