using UnityEngine;
using UnityEngine.SceneManagement;
public class StartButton : MonoBehaviour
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
    /// name must be a scene added to the build settings, or loading fails.
    /// </summary>
    public void OnStartButton(string name)
    {
        SceneManager.LoadScene(name);
    }
}
