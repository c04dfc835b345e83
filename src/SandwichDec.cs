/*
 * Drives a decoration step in which grid buttons G1, G2 and so on are enabled one at a time, and
 * each click brings a plate in and makes the matching itemN draggable. The shared
 * GameManager.Instance.ItemssCount is the index of the current button and item, so for each round
 * BtnsTrue, clickG1 and AddDragitems must run in that order. Leaving through clickNext sets the
 * Level5Lock key, which the selection screen reads.
 */
using UnityEngine;

public class SandwichDec : MonoBehaviour
{
	/// <summary>
	/// Counts plate arrivals. From the seventh arrival onward, AddDragitems no longer adds a drag
	/// component.
	/// </summary>
	int n;
	// Use this for initialization
	void Start () 
	{
		n=0;
		GameManager.Instance.ItemssCount=0;
		iTween.MoveTo(GameObject.Find("Grid"),iTween.Hash("x",4.07f,"y",-0.33f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","BtnsTrue","oncompletetarget",gameObject));
	}
	private void BtnsTrue()
	{
		// Start zeroes the count, so the first grid arrival gives 1 and enables G1. Each later
		// PlateOut completion enables the next button, G2, G3 and so on.
		GameManager.Instance.ItemssCount++;

		GameObject.Find("G"+GameManager.Instance.ItemssCount).GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("G"+GameManager.Instance.ItemssCount).AddComponent<ButtonEffect>().enabled=true;
	}
	private void clickG1()
	{
		GameObject.Find("G"+GameManager.Instance.ItemssCount).GetComponent<tk2dButton>().enabled=false;
		iTween.Stop(GameObject.Find("G"+GameManager.Instance.ItemssCount));
		iTween.MoveTo(GameObject.Find("plate2"),iTween.Hash("x",-3.02f,"y",-1.71f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","AddDragitems","oncompletetarget",gameObject));
		GameObject.Find("item"+GameManager.Instance.ItemssCount).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	private void AddDragitems()
	{
		n++;
			// With n starting at 0, arrivals one to six add ItemsOfSandwich to the current item,
			// and the seventh arrival takes the log branch.
			if(n<7)
			{
				GameObject.Find("item"+GameManager.Instance.ItemssCount).AddComponent<ItemsOfSandwich>();
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
			}
			else
			{
				Debug.Log("Decoration Completet Yaho");
			}
		}
	public void PlateOut()
	{
		iTween.MoveTo(GameObject.Find("plate2"),iTween.Hash("x",-6.96f,"y",-1.71f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","BtnsTrue","oncompletetarget",gameObject));
        

	}
	public void GridOut()
	{
        iTween.MoveTo(GameObject.Find("plate2"), iTween.Hash("x", -6.96f, "y", -1.71f, "time", 1f, "easetype", iTween.EaseType.spring
                                                                 , "oncomplete", "", "oncompletetarget", gameObject));
		// The plate and grid leave together, and only the grid's completion triggers NextCome.
		iTween.MoveTo(GameObject.Find("Grid"),iTween.Hash("x",6.11f,"y",-0.33f,"time",1f,"easetype",iTween.EaseType.spring
			,"oncomplete","NextCome","oncompletetarget",gameObject));
	}
	public void NextCome()
	{
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",3.50f,"y",-2.33f,"time",5f,"easetype",iTween.EaseType.spring
			,"oncomplete","","oncompletetarget",gameObject));
		// Resets the second pair of GameManager counters while the Next object moves in.
		GameManager.Instance.itemsCounter2 = 0;
		GameManager.Instance.ItemssCount2 = 0;

	}
	private void clickNext()
	{

            // GetInt returns 0 when the key is missing, so the first finish also sets the unlock.
            // Later finishes leave the value at 1.
            if (PlayerPrefs.GetInt("Level5Lock") == 0)
            {
                PlayerPrefs.SetInt("Level5Lock", 1);
            Debug.Log("kuch");

            }

        Application.LoadLevel(1);
	}

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
