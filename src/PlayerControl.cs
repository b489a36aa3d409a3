/*
 * Gives the player a fixed horizontal start velocity, jumps with an animation trigger, sound and
 * upward force on left-click release while grounded, and keeps health that DoDamage lowers and
 * AddBlood raises up to 100.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {
    //定义血量
    public int PlayerHealth = 100;
    //玩家的移动速度
    public int PlayerSpeed;
    //玩家跳跃力度
    public float JumpForce;
    //声音组件
    private AudioSource JumpSource;
    // Use this for initialization
    void Start () {
        //获取游戏对象刚体，把玩家的移动速度值付给刚体（游戏对象的第一个属性）。X轴方向上的力；Y轴方向上的力
        GetComponent<Rigidbody2D>().velocity = new Vector2(PlayerSpeed,0);
        //调用一个方法，这个方法一秒为单位在进行重复的执行（方法，开始时间，执行周期）
        InvokeRepeating("TimeCount",0, 30);

        JumpSource = GetComponent<AudioSource>();

    }
	
	// Update is called once per frame
	void Update () {
        // GetMouseButtonUp is true only on the release frame, so holding the button never repeats
        // the jump, and OnGround blocks jumps in mid-air.
        if(Input.GetMouseButtonUp(0)&&OnGround())
        {
            GetComponent<Animator>().SetTrigger("Jumping");
            JumpSource.Play();
            GetComponent<Rigidbody2D>().AddForce(new Vector2(0,JumpForce));
        }
    }

    //判断玩家是否在地面上
    bool OnGround()
    {
        //获取当前游戏对象的碰撞器组件边界值
        Bounds Pbounds = GetComponent<Collider2D>().bounds;
        //定义一个新的浮点型变量
        float extraHeight;
        //再定义一个新的Vector3变量，获取物体边界的尺寸
        Vector3 size = Pbounds.size;
        //通过最小值等于Y轴的数值*0.1
        extraHeight = size.y * 0.1f;
        //定义一个新的二维向量
        Vector2 start;
        //声明一个新的变量
        Vector3 center = Pbounds.center;
        //最小Y轴的值赋值给二维向量的Y值
        start = new Vector2(center.x, (Pbounds.min.y - extraHeight));
        //射线检测碰撞（单点检测，某个点是否和游戏对象发生碰撞）
        RaycastHit2D raycastHit2D = Physics2D.Linecast(start, Pbounds.center);
        //判断射线检测到的碰撞物体是否为自己的游戏对象
        return raycastHit2D.collider.gameObject != gameObject;
    } 
    //如果造成伤害，扣除相应数值的血量
    public void DoDamage(int n)
    {
       
        PlayerHealth -= n;
        // Health at or below 0 removes the player object; e.g. 10 health and a hit of 15 leaves -5
        // and destroys it.
        if (PlayerHealth <= 0)
        {
            Destroy(gameObject);
        }
        
    }
    public void AddBlood(int n)
    {
        // Caps health at 100: with 95 and n = 10, 95 > 90 so health becomes 100; with 80 it
        // becomes 90.
        if (PlayerHealth <= 100 - n)
        {
            PlayerHealth = PlayerHealth + n;
        }
        else
        {
            PlayerHealth = 100;
        }
    }
}
