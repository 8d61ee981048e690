using UnityEngine;
using UnityEngine.UI;
public class speed : MonoBehaviour {
    public GameObject car;
    public Text text;
    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Shows the Rigidbody's velocity magnitude with one decimal, read again every frame.
        text.text = "Speed: " + car.GetComponent<Rigidbody>().velocity.magnitude.ToString("f1") + " km/s";
	}
}
