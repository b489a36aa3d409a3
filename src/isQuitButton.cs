using UnityEngine;

public class isQuitButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public void QuitButtonClick(string name)
    {
      // Ends the application in a build; the editor ignores this call.
      Application.Quit();
    }
}
