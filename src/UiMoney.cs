using UnityEngine;
using UnityEngine.UI;
public class UiMoney : MonoBehaviour {
    public static int PlayerMoney;
    private Text text;
    // Use this for initialization
    void Start () {
        //GetComponent回调给我一个（Text）
        text = GetComponent<Text>();
        // Static money is reset on every Start, so a reloaded scene begins at zero.
        PlayerMoney = 0;
	}
	
	// Update is called once per frame
	void Update () {
        //还在脚本中对text赋值
        text.text = "当前金钱：" + PlayerMoney;
    }
 
}
