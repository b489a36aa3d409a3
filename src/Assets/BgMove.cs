using UnityEngine;

public class BgMove : MonoBehaviour
{
    public int MoveSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left*MoveSpeed*Time.deltaTime);
        // Once x reaches -40, jump 57 units right (e.g. -40 becomes 17), so the background keeps
        // looping.
        if (transform.position.x<=-40)
        {
            transform.position=new Vector3(transform.position.x+57,transform.position.y,transform.position.z);
        }
    }
}
