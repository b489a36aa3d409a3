/*
 * Scrolls a wife object leftward and, on player contact, tries a marriage costing 200000 from
 * UiMoney.PlayerMoney; field a records the outcome (0 none, 1 or 2 after paying), IsShow flags too
 * little money, and OnGUI turns these into a label.
 */
using UnityEngine;
public class WifeControll : MonoBehaviour {
    public int a;
    public int WifeSpeed = 20;
    public GameObject WifeMini;
    public bool IsShow;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        transform.Translate(Vector3.left * WifeSpeed * Time.deltaTime);
        if (transform.position.x <= -25)
        {
            Destroy(gameObject);
        }
    }
    //触碰后的禁用功能
    private void OnTriggerEnter2D(Collider2D co)
    {
        // Random.Range with int bounds excludes 10, so n is 1 to 9 and n >= 3 holds for 7 of the 9
        // values.
        int n = UnityEngine.Random.Range(1,10);
        //判断是否和主角进行的碰撞
        if (co.tag == "Player")
        {
        
            if (UiMoney.PlayerMoney >= 200000)
            {
                // Requiring a == 0 charges only once per object, even if the trigger fires again
                // before the two-second destroy.
                if(a==0&&n>=3)
                {
                    UiMoney.PlayerMoney -= 200000;
                    Destroy(gameObject, 2);
                    Instantiate(WifeMini, new Vector3(-16.69f, -0.67f, 0), Quaternion.identity);
                    a = 1;
                }
                else if (a == 0 && n < 3)
                {
                    UiMoney.PlayerMoney -= 200000;
                    Destroy(gameObject, 2);
                   
                    a = 2;
                }


            }
            else
            {
                IsShow = true;
            }
        }
    }
    void OnGUI()
    {
      
        GUIStyle fontStyle = new GUIStyle();   //新建一个GUIStyle
        fontStyle.normal.textColor = new Color(2, 0, 0);
        fontStyle.fontSize = 50;        //设置字体大小
        // IsShow is checked first, so once money fell short its label wins over a later outcome.
        if(IsShow)
        {
            GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "没钱还想娶老婆", fontStyle);



        }  
        else if(a==1)
        {
            GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "辛辛苦苦一辈子娶到老婆一个", fontStyle);
        }
        else if (a == 2)
        {
            GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5, 100), "恭喜你被骗婚了", fontStyle);
        }
    }


}
