/*
 * An enemy scrolls left and, on its first contact with an object tagged Player, rolls one of five
 * outcomes. It applies that damage through PlayerControl.DoDamage and shows a matching label until
 * it is destroyed one second later.
 */
using UnityEngine;

public class Emeny1 : MonoBehaviour
{
    public int EmenySpeed=2;
    public int BadSum;
    /// <summary>
    /// Set to 1 after the first hit, so further trigger entries during the one-second wait before
    /// Destroy do nothing.
    /// </summary>
    public int a = 0;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left*EmenySpeed*Time.deltaTime);
        // Removed once past x -25, whether or not it ever touched the player.
        if (transform.position.x<=-25)
        {
            Destroy(this.gameObject);
        }
        
    }

    void OnTriggerEnter2D(Collider2D co)
    {
        if (co.tag=="Player"&&a==0)
        {
            // Random.Range with ints excludes the upper bound, so this yields 1 to 5. These map to
            // 10, 5, 20, 50 and 0 damage; a roll of 5 still calls DoDamage, with 0.
            BadSum = Random.Range(1, 6);
            switch (BadSum)
            {
                case 1:
                    co.GetComponent<PlayerControl>().DoDamage(10);
                    Destroy(this.gameObject, 1f);
                    a = 1;
                    break;
                case 2:
                    co.GetComponent<PlayerControl>().DoDamage(5);
                    Destroy(this.gameObject, 1f);
                    a = 1;
                    break;
                case 3:
                    co.GetComponent<PlayerControl>().DoDamage(20);
                    Destroy(this.gameObject, 1f);
                    a = 1;
                    break;
                case 4:
                    co.GetComponent<PlayerControl>().DoDamage(50);
                    Destroy(this.gameObject, 1f);
                    a = 1;
                    break;
                case 5:
                    co.GetComponent<PlayerControl>().DoDamage(0);
                    Destroy(this.gameObject, 1f);
                    a = 1;
                    break;

            }
        }
      
    }

    /// <summary>
    /// Drawn on every GUI pass while the enemy exists. BadSum stays 0 until a hit, and 0 matches no
    /// case, so nothing shows before contact.
    /// </summary>
    void OnGUI()
    {
        GUIStyle myStyle = new GUIStyle();
        myStyle.normal.textColor = new Color(2.0f, 0f, 0f);
        myStyle.fontSize = 25;
        switch (BadSum)
        {
            case 1:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 100.0f), "痔疮减10点血",myStyle);
                break;
            case 2:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 100.0f), "感冒减5点血",myStyle);
                break;
            case 3:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 100.0f), "脑错乱减20血",myStyle);
                break;
            case 4:
                GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.1f, 5.0f, 100.0f), "癌症减50点血",myStyle);
                break;
            case 5:
                GUI.Label(new Rect(Screen.width * 0.8f, Screen.height * 0.1f, 5.0f, 100.0f), "运气好什么事都没有",myStyle);
                break;
            
        }

    }
}
