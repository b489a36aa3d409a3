using UnityEngine;
using UnityEngine.UI;
public class CXButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    //重新开始游戏按钮
    public void CXButtonClick(string name)
    {
        // Reloads the scene named "01", restarting the game from there.
        Application.LoadLevel("01");
    }
}
