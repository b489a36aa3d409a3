using UnityEngine;

public class QuitButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// name is not read; the call quits the built application and has no effect in the Unity
    /// editor.
    /// </summary>
    public void QuitButtonClick(string name)
    {
        Application.Quit();
    }
}
