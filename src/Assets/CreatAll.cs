/*
 * Spawns every pickup, box and enemy prefab on timers, checked once per frame in Update. Each
 * prefab has its own clock that gathers Time.deltaTime until it reaches its threshold; the clock
 * is then set back to 0 and one or more copies are placed at random x positions. Money and enemy
 * burst sizes rise with the static Uitime.PlayerTime, while boxes, houses and wives spawn on fixed
 * periods whatever its value. Ex and Ey are scratch fields shared by every spawn, so each position
 * is drawn just before its Instantiate call.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreatAll : MonoBehaviour
{
    /// <summary>
    /// Prefabs assigned in the Inspector and cloned with identity rotation. A field left empty only
    /// fails when its own timer first fires, which for House is after 250 seconds.
    /// </summary>
    public GameObject Money;
    public GameObject Box;
    public GameObject BlueBox;
    public GameObject House;
    public GameObject Wife;
    public GameObject Emeny1;

    /// <summary>
    /// Seconds gathered since the last spawn of each prefab. They start at 0, so nothing appears on
    /// the first frame and Money first spawns after about 2 seconds.
    /// </summary>
    float MoneyClock, BoxClock, BlueBoxClock, HouseClock,WifeClock ,Emeny1Clock;
    float Ex,Ey;
    /// <summary>
    /// Thresholds in seconds for the matching clocks. The check runs before the add, so the frame
    /// that meets the threshold spawns without adding deltaTime. With MoneyEfrequency 2 and a
    /// steady 0.5 s frame, the clock reads 0, 0.5, 1, 1.5, 2, and the fifth frame spawns.
    /// </summary>
    float MoneyEfrequency=2, BoxEfrequency=30, BlueBoxEfrequency=100, HouseEfrequency=250, WifeEfrequency=200 ,Emeny1Efrequency=15;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Money bursts grow with PlayerTime: 2 coins at 10 or below, 3 above 10 up to 20, and 4
        // above 20 up to 40. Above 40 no branch runs, so MoneyClock holds its value and no Money
        // spawns. All bands share one clock, so time gathered in one band carries into the next.
        if (Uitime.PlayerTime <=10)
        {
            if (MoneyClock >= MoneyEfrequency)
            {
                MoneyClock = 0;
                // Coins land anywhere from x 2.5 to 20 and y -1.5 to 0. The float form of
                // Random.Range can return either end.
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
            }
            else
            {
                MoneyClock += Time.deltaTime;
            }
        }else if (Uitime.PlayerTime>10&&Uitime.PlayerTime<=20)
        {
            if (MoneyClock >= MoneyEfrequency)
            {
                MoneyClock = 0;
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);

            }
            else
            {
                MoneyClock += Time.deltaTime;
            }

        }else if (Uitime.PlayerTime>20 && Uitime.PlayerTime<=40)
        {

            if (MoneyClock >= MoneyEfrequency)
            {
                MoneyClock = 0;
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 0f);
                Instantiate(Money, new Vector3(Ex, Ey, 0), Quaternion.identity);
            }
            else
            {
                MoneyClock += Time.deltaTime;
            }
        }
        // Box, BlueBox, House and Wife ignore PlayerTime. They use the same clock scheme at 30,
        // 100, 250 and 200 seconds, each dropping a single copy in the narrower window of x 2.5 to
        // 6 and y -1.5 to 1.
        if (BoxClock >= BoxEfrequency)
        {
            BoxClock = 0;
            Ex = Random.Range(2.5f, 6f);
            Ey = Random.Range(-1.5f, 1f);
            Instantiate(Box, new Vector3(Ex, Ey, 0), Quaternion.identity);
        }
        else
        {
            BoxClock += Time.deltaTime;
        }

        if (BlueBoxClock >= BlueBoxEfrequency)
        {
            BlueBoxClock = 0;
            Ex = Random.Range(2.5f, 6f);
            Ey = Random.Range(-1.5f, 1f);
            Instantiate(BlueBox, new Vector3(Ex, Ey, 0), Quaternion.identity);
        }
        else
        {
            BlueBoxClock += Time.deltaTime;
        }
        if (HouseClock>=HouseEfrequency)
        {
            HouseClock = 0;
            Ex = Random.Range(2.5f, 6f);
            Ey = Random.Range(-1.5f, 1f);
            Instantiate(House, new Vector3(Ex, Ey, 0), Quaternion.identity);
        }
        else
        {
            HouseClock += Time.deltaTime;
        }
        if (WifeClock>=WifeEfrequency)
        {
            WifeClock = 0;
            Ex = Random.Range(2.5f, 6f);
            Ey = Random.Range(-1.5f, 1f);
            Instantiate(Wife, new Vector3(Ex, Ey, 0), Quaternion.identity);
        }
        else
        {
            WifeClock += Time.deltaTime;
        }

        // Enemy bursts also grow with PlayerTime, every 15 seconds: 1 at 5 or below, 2 above 5 to
        // 10, 3 above 10 to 20, 4 above 20 to 50, and 5 above 50 to 100. Above 100 no branch runs
        // and Emeny1Clock holds its value.
        if (Uitime.PlayerTime<=5)
        {
            if (Emeny1Clock>=Emeny1Efrequency)
            {
                Emeny1Clock = 0;
                Ex = Random.Range(2.5f, 6f);
                Ey = Random.Range(-1.5f, 1f);
                // Only x is random for enemies; every copy is placed at y -2.09f.
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                
            }
            else
            {
                Emeny1Clock+=Time.deltaTime;
            }
        }else if (Uitime.PlayerTime>5&&Uitime.PlayerTime<=10)
        {
            if (Emeny1Clock>=Emeny1Efrequency)
            {
                Emeny1Clock = 0;
                // From this band on the x window widens to 15, so copies spread further right and
                // reach the left edge at staggered times.
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                print("111");
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
            }
            else
            {
                Emeny1Clock+=Time.deltaTime;
            }
        }else if (Uitime.PlayerTime>10&&Uitime.PlayerTime<=20)
        {
            if (Emeny1Clock>=Emeny1Efrequency)
            {
                Emeny1Clock = 0;
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
            }
            else
            {
                Emeny1Clock+=Time.deltaTime;
            }
        }else if (Uitime.PlayerTime>20&&Uitime.PlayerTime<=50)
        {
            if (Emeny1Clock>=Emeny1Efrequency)
            {
                Emeny1Clock = 0;
                // Each copy in a burst draws x against its own upper bound, here 20, 30, 15 and 30
                // in order, so later copies can start further out.
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 30f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 30f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
            }
            else
            {
                Emeny1Clock+=Time.deltaTime;
            }
        }else if (Uitime.PlayerTime>50&&Uitime.PlayerTime<=100)
        {
            if (Emeny1Clock>=Emeny1Efrequency)
            {
                Emeny1Clock = 0;
                // The five copies use upper bounds 20, 6, 52, 15 and 619 in that order. At
                // Emeny1's default speed of 2 units per second, a copy placed near x 619 needs
                // about 300 seconds to move 600 units left.
                Ex = Random.Range(2.5f, 20f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 6f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 52f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 15f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);
                Ex = Random.Range(2.5f, 619f);
                Ey = Random.Range(-1.5f, 1f);
                Instantiate(Emeny1, new Vector3(Ex, -2.09f, 0), Quaternion.identity);

            }
            else
            {
                Emeny1Clock+=Time.deltaTime;
            }
        }
        
        
    }
}
