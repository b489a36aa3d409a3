/*
 * A blue box scrolls left and, when the player touches it, pays out or charges according to the
 * static UiMoney.PlayerMoney balance. The good outcome has a 6 in 9 chance. Results are stored in
 * BlueBoxSum or BadSum and read back by OnGUI to draw the matching label.
 */
using UnityEngine;

public class GetBlueBox : MonoBehaviour
{
    public int BoxSpeed=8;
    public bool IsShow = false;
    int BlueBoxSum;
    int BadSum;
    /// <summary>
    /// Set to 1 only by a good outcome, which also schedules Destroy. A later entry during those
    /// two seconds therefore pays nothing more.
    /// </summary>
    int Opened=0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left*BoxSpeed*Time.deltaTime);
        if (transform.position.x<=-25)
        {
            Destroy(this.gameObject);
        }
        
    }
    private void OnTriggerEnter2D(Collider2D co)
    {
        // Range(1, 10) gives 1 to 9, and values 4 to 9 count as good. It is rolled on every
        // trigger entry, player or not.
        int sum = Random.Range(1, 10);
        if (co.tag=="Player")
        {
            // Example: with a balance of 45000, a roll of 7 raises it to 65000, calls AddBlood
            // with 50, and removes the box after 2 seconds. A roll of 2 instead deals 30 damage
            // and takes 10000.
            if (UiMoney.PlayerMoney>=30000&&UiMoney.PlayerMoney<100000)
            {
                if (Opened==0&&sum>3)
                {
                    BlueBoxSum = 1;
                    UiMoney.PlayerMoney += 20000;
                    GetComponent<Animator>().SetTrigger("GetBox");
                    Destroy(this.gameObject, 2f);
                    Opened = 1;
                    co.GetComponent<PlayerControl>().AddBlood(50);
                }else if (Opened==0&&sum<=3)
                {
                    BadSum = 1;
                    co.GetComponent<PlayerControl>().DoDamage(30);
                    UiMoney.PlayerMoney -= 10000;
                }
            }else if (UiMoney.PlayerMoney>=100000)
            {
                // At 100000 or more the stakes rise to 200000 gained or 30000 lost, with the same
                // health changes.
                if (Opened==0&&sum>3)
                {
                    BlueBoxSum = 2;
                    UiMoney.PlayerMoney += 200000;
                    GetComponent<Animator>().SetTrigger("GetBox");
                    Destroy(this.gameObject, 2f);
                    Opened = 1;
                    co.GetComponent<PlayerControl>().AddBlood(50);
                }else if (Opened==0&&sum<=3)
                {
                    BadSum = 2;
                    co.GetComponent<PlayerControl>().DoDamage(30);
                    UiMoney.PlayerMoney -= 30000;
                }
            }
            else
            {
                // Below 30000 the hint label is flipped, so a second entry hides it again.
                IsShow=!IsShow;
            }
            
        }  
    }

    /// <summary>
    /// All three labels share one rectangle, so when more than one is set they draw over each
    /// other.
    /// </summary>
    public void OnGUI()
    {
        GUIStyle myStyle = new GUIStyle();
        myStyle.normal.textColor = new Color(1.0f, 0.0f, 0.0f);
        myStyle.fontSize = 40;
        if (IsShow)
        {
            GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 1.0f), "穷鬼,有三万才能打开", myStyle);
        }

        switch (BlueBoxSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 1.0f), "拿三万块钱做酒席，收礼收到五万", myStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 1.0f), "亲戚拉你开店挣到20万", myStyle);
                break;
        }
        switch (BadSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 1.0f), "走在路上莫名其妙摔断了腿，花了1万治疗", myStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 1.0f), "和网友见面，结果是仙人跳，被敲诈了三万元", myStyle);
                break;
        }

        
    }
}
