/*
 * Switches between the play and store panels, disabling the hold-to-talk control on the object
 * named Rec while the store is open and enabling it on return. It also quits the app or opens a
 * purchase page in the browser.
 */
using UnityEngine;

public class UIControl : MonoBehaviour {

    public GameObject PlayArea;
    public GameObject StoreAre;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void GotoStore()
    {
        PlayArea.SetActive(false);
        StoreAre.SetActive(true);
        GameObject.Find("Rec").GetComponent<ButtonsTalk>().SetFalse();
    }

    public void GotoPlay()
    {
        PlayArea.SetActive(true);
        StoreAre.SetActive(false);
        GameObject.Find("Rec").GetComponent<ButtonsTalk>().SetTrue();
    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void BuyGame()
    {
        Application.OpenURL("http://www.renneza.com");
    }
}
