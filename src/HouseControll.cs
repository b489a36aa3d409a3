/*
 * Scrolls a house leftward and, when the player touches its trigger, charges the shared
 * UiMoney.PlayerMoney for a purchase tier, stores the tier in HouseSum and destroys the house two
 * seconds later, while OnGUI draws that tier's message on every GUI pass until then.
 */
using UnityEngine;

public class HouseControll : MonoBehaviour {
    public int HouseSpeed = 10;
    private int HouseSum;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.left * HouseSpeed * Time.deltaTime);
        if (transform.position.x <= -25)
        {
            Destroy(gameObject);
        }
    }
    //物体进入另一个物体的触发器发出一次信息
    private void OnTriggerEnter2D(Collider2D co)
    {
        if (co.tag == "Player")
        {
            // Tiers by money: under 500000 pays nothing (1), 500000 to 2999999 pays 500000 (2),
            // 3000000 or more pays 3000000 (3); e.g. 3200000 leaves 200000.
            if (UiMoney.PlayerMoney >= 500000 && UiMoney.PlayerMoney < 3000000)
            {
                UiMoney.PlayerMoney -= 500000;
                HouseSum = 2;
                Destroy(gameObject, 2);
            }
            else if (UiMoney.PlayerMoney >= 3000000)
            { UiMoney.PlayerMoney -= 3000000;
                HouseSum = 3;
                Destroy(gameObject, 2);
            }
            else if (UiMoney.PlayerMoney < 500000)
            {
                HouseSum = 1;
                Destroy(gameObject, 2);
            }
        }
    }
    void OnGUI()
    {
        GUIStyle fontStyle = new GUIStyle();   //新建一个GUIStyle
        fontStyle.normal.textColor = new Color(2, 0, 0);
        fontStyle.fontSize = 40;        //设置字体大小
        // HouseSum stays 0 until a player trigger, so no label is drawn before contact.
        switch (HouseSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "没钱还想买房子", fontStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "恭喜购买县城商品房一套花费50万", fontStyle);
                break;
            case 3:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "购买县城小别墅一套，花费300万", fontStyle);
                break;
        }
    }
}
