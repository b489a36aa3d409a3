/*
 * An ordinary box scrolls left and, on a player's first touch, rolls good or bad with a 6 in 9
 * chance of good. A good roll adds one of ten sums to the static UiMoney.PlayerMoney, fires the
 * Animator's GetBox trigger and removes the box after 2 seconds. A bad roll takes one of four sums
 * and may change health through PlayerControl. The chosen case numbers stay in GoodSum and BadSum,
 * which OnGUI reads on each pass to draw the matching label.
 */
using UnityEngine;

public class GetBox : MonoBehaviour
{
    /// <summary>
    /// Units per second leftward, scaled by Time.deltaTime so the speed does not depend on frame
    /// rate.
    /// </summary>
    public int BoxSpeed=2;
    int GoodSum;
    int BadSum;
    /// <summary>
    /// Becomes 1 once a good outcome is applied, which blocks both branches on any later trigger
    /// entry.
    /// </summary>
    int Opened = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left*BoxSpeed*Time.deltaTime);
        // Boxes that pass x -25 untouched are removed here.
        if (transform.position.x<=-25)
        {
            Destroy(this.gameObject);
        }
        

    }

    void OnTriggerEnter2D(Collider2D co)
    {
        // Range(1, 10) returns 1 to 9: 4 to 9 take the good branch and 1 to 3 the bad one. The
        // roll happens before the tag check, so a value is drawn on every trigger entry.
        int sum = Random.Range(1, 10);
        if (co.tag=="Player")
        {
            
            if (Opened==0&&sum>3)
            {
                // Range(1, 11) gives 1 to 10 with equal odds, mapping in order to 300, 500, 800,
                // 900, 1000, 1200, 1500, 2000, 5000 and 20000. These sum to 33200, so a good roll
                // pays 3320 on average; a roll of 9 adds 5000.
                GoodSum = Random.Range(1, 11);
                switch (GoodSum)
                {
                    case 1:
                        UiMoney.PlayerMoney += 300;
                        // The Animator on this object needs a trigger named GetBox. The animation
                        // and the label stay visible for the two seconds until Destroy runs.
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 2:
                        UiMoney.PlayerMoney += 500;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 3:
                        UiMoney.PlayerMoney += 800;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 4:
                        UiMoney.PlayerMoney += 900;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 5:
                        UiMoney.PlayerMoney += 1000;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 6:
                        UiMoney.PlayerMoney += 1200;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 7:
                        UiMoney.PlayerMoney += 1500;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 8:
                        UiMoney.PlayerMoney += 2000;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 9:
                        UiMoney.PlayerMoney += 5000;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;
                    case 10:
                        UiMoney.PlayerMoney += 20000;
                        GetComponent<Animator>().SetTrigger("GetBox");
                        Destroy(this.gameObject, 2f);
                        Opened = 1;
                        break;




                }
            }else if (Opened==0&&sum<=3)
            {
                // Range(1, 5) gives 1 to 4, and every bad case removes money. Case 1 costs 100 and
                // calls AddBlood with 2. Case 2 costs 300 and deals 5 damage. Case 3 costs 500 and
                // calls AddBlood with 20. Case 4 costs 2000 with no health change.
                BadSum = Random.Range(1, 5);
                switch (BadSum)
                {
                    case 1:
                        co.GetComponent<PlayerControl>().AddBlood(2);
                        Destroy(this.gameObject, 2f);
                        UiMoney.PlayerMoney -= 100;
                        break;
                    case 2:
                        co.GetComponent<PlayerControl>().DoDamage(5);
                        Destroy(this.gameObject, 2f);
                        UiMoney.PlayerMoney -= 300;
                        break;
                    case 3:
                        co.GetComponent<PlayerControl>().AddBlood(20);
                        Destroy(this.gameObject, 2f);
                        UiMoney.PlayerMoney -= 500;
                        break;
                    case 4:
                        Destroy(this.gameObject, 2f);
                        UiMoney.PlayerMoney -= 2000;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Both switches run on every pass. A value of 0 matches no case, so no label shows before a
    /// roll; after a roll the label stays until the box is destroyed.
    /// </summary>
    void OnGUI()
    {
        GUIStyle MyStyle = new GUIStyle();
        MyStyle.normal.textColor = new Color(2.0f, 0f, 0f);
        MyStyle.fontSize = 30;
        // Good cases 5, 6 and 8 start their label at 0.6 of the screen width rather than 0.7,
        // moving the longer texts left. Bad cases 3 and 4 do the same below.
        switch (GoodSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "辛辛苦苦搬砖挣到300元",MyStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "今天和小伙伴玩刮刮乐得到五百",MyStyle);
                break;
            case 3:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "过节老父亲给你塞了给八百元红包",MyStyle);
                break;
            case 4:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "好朋友还给了你几年前借他的九百块",MyStyle);
                break;
            case 5:
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, 5.0f, 1.0f), "去给亲戚看店一个月，亲戚看你可怜给了你一千块工资",MyStyle);
                break;
            case 6:
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, 5.0f, 1.0f), "街头扶老奶奶，她的家人为了感谢你，给了你1200元",MyStyle);
                break;
            case 7:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 1.0f), "和朋友一起参加电竞比赛获得参与奖1500元",MyStyle);
                break;
            case 8:
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, 5.0f, 100.0f), "随便乱写的诗，发表了，得到出版社2000元奖励",MyStyle);
                break;
            case 9:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "家里秋天的稻子卖出去了得到5000元收益",MyStyle);
                break;
            case 10:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "买双色球居然中了三等奖，得到50000元",MyStyle); 
                break;
        }
        switch (BadSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "亲戚到家里来做客，花费一百，加俩点血",MyStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "喝了桌子上的过期奶，看病花费300百,减5点血",MyStyle);
                break;
            case 3:
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, 5.0f, 100.0f), "偷偷吃了一根邻居的冬虫夏草，被发现花费500，加血20",MyStyle); 
                break;
            case 4:
                GUI.Label(new Rect(Screen.width * 0.6f, Screen.height * 0.1f, 5.0f, 100.0f), "扶了老奶奶过马路，花费了2000，老奶奶从地上起来了",MyStyle); 
                break;
            
        }
        
    }
}
