using UnityEngine;

public class adstart : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Shows the AdMob banner through ConsoliAds as soon as this object starts.
        ConsoliAds.Instance.showAdmobBanner();
	}

    // Update is called once per frame
    void Update () {

    }
}
