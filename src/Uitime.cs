/*
 * Keeps a shared age counter that rises by one every 10 seconds, starting right away, and shows it
 * in the attached Text each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Uitime : MonoBehaviour {
    public static int PlayerTime;
    private Text text;
    // Use this for initialization
    void Start () {
        text = GetComponent<Text>();
        PlayerTime = 0;
        //调用时间计数方法，传递时间。在0的时候调用，之后10秒调用一次
        InvokeRepeating("TimeCount", 0, 10);

    }
	

	void Update () {
        text.text = "当前岁数：" + PlayerTime;
    }
    void TimeCount()
    {

        PlayerTime += 1;

      
    }
}
