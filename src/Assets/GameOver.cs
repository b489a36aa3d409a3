using UnityEngine;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour
{
    public PlayerControl Php;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; health at or below zero loads QuitScene.
        if (Php.PlayerHealth<=0)
        {
            SceneManager.LoadScene("QuitScene");
        }
    }
}
