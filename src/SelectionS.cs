/*
 * Sets up the level-selection screen. It initializes the interstitial ad and fixes the camera
 * aspect. For each of the keys Level2Lock through Level6Lock that equals 1, it makes the matching
 * button clickable and hides its two lock objects. LoadingScene records the chosen index in
 * GameManager and then loads scene 2.
 */
using UnityEngine;

public class SelectionS : MonoBehaviour
{
    public GameObject Lock1;
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
    public GameObject lock1Image;
    public GameObject lock2Image;
    public GameObject lock3Image;
    public GameObject lock4Image;
    public GameObject lock5Image;
    public GameObject Lock11;
    public GameObject Lock22;
    public GameObject Lock33;
    public GameObject Lock44;
    public GameObject Lock55;
    // Use this for initialization
    private void Start () 
	{
        TsAdsManager.InitializeAdmobInterstitial();
        // 1.5 forces a 3:2 view whatever the device's screen shape.
        Camera.main.aspect=1.5f;
        	// GetInt yields 0 for a missing key, so each level stays locked until a scene writes
        	// 1. SandwichDec.clickNext writes Level5Lock, which unlocks the Lock4 group.
        	if (PlayerPrefs.GetInt("Level2Lock") == 1)
		{
            Lock1.GetComponent<UnityEngine.UI.Button>().interactable = true;
            lock1Image.SetActive(false);
            Lock11.SetActive(false);
    }
		if (PlayerPrefs.GetInt("Level3Lock") == 1)
		{
            Lock2.GetComponent<UnityEngine.UI.Button>().interactable = true;
            lock2Image.SetActive(false);
            Lock22.SetActive(false);
    }
		if (PlayerPrefs.GetInt("Level4Lock") == 1)
		{
            Lock3.GetComponent<UnityEngine.UI.Button>().interactable = true;
            lock3Image.SetActive(false);
            Lock33.SetActive(false);
    }
		if (PlayerPrefs.GetInt("Level5Lock") == 1)
		{
            Lock4.GetComponent<UnityEngine.UI.Button>().interactable = true;
            lock4Image.SetActive(false);
            Lock44.SetActive(false);
        }
        if (PlayerPrefs.GetInt("Level6Lock") == 1)
        {
            Lock5.GetComponent<UnityEngine.UI.Button>().interactable = true;
            lock5Image.SetActive(false);
            Lock55.SetActive(false);
        }
    }
    public void LoadingScene(int i)
    {
        // The choice is stored in GameManager before switching to scene index 2.
        GameManager.Instance.SelectionJ = i;
        Application.LoadLevel(2);
    }
    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
