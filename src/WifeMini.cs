using UnityEngine;

public class WifeMini : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    public bool Sum;
    public void WifeMiniSum()
    {
        // Sets Sum to true; this class never sets it back to false.
        Sum = true;
    }
}
