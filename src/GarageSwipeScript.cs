using UnityEngine;

public class GarageSwipeScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnEnable()
	{
		// The swipe hint hides itself 3 s after it is shown.
		Invoke("DisappearSwipe",3);
	}
	
	void DisappearSwipe()
	{
		gameObject.SetActiveRecursively(false);
	}
}
