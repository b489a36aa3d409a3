using UnityEngine;

public class GetMoney : MonoBehaviour
{
    public int MoneySpeed = 2;
    public int PlayerMoney;
    public int Money = 10;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left*MoneySpeed*Time.deltaTime);
        if (transform.position.x<=-25)
        {
            Destroy(this.gameObject);
        }
        
    }

    /// <summary>
    /// Each Player contact adds Money (10 by default) to the shared UiMoney.PlayerMoney and removes
    /// the coin.
    /// </summary>
    void OnTriggerEnter2D(Collider2D co)
    {
        if (co.tag == "Player")
        {
            UiMoney.PlayerMoney += Money;
            Destroy(this.gameObject);
        }
        
    }
}
