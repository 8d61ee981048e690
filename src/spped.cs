using UnityEngine;
using UnityEngine.UI;
public class spped : MonoBehaviour {
    public Text mytext;
    Vector3 previous;
    float speed;

    // Use this for initialization
    void Start () {
        Time.timeScale = 1;
	}
    void FixedUpdated()
    {
    }
    // Update is called once per frame
    void Update () {
        // Moving 0.5 units in 0.02 s gives 25 units/s, which times 4.237 shows as 105.9.
        speed = ((transform.position - previous).magnitude / Time.deltaTime) * 4.237f;
        previous = transform.position;

             mytext.text = "    " + speed .ToString("f1");
    }
}
