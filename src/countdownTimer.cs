/*
 * Draws an on-screen label of whole seconds elapsed since the game started, recomputed on every
 * GUI pass.
 */
using UnityEngine;

public class countdownTimer : MonoBehaviour {

    public float initialTime ;
    public int restSeconds; //[残り秒数]
    public int roundedRestSeconds; //[小数点切り上げ残り秒数]
    public int seconds; //[計算用]

    public int minutes; //[計算用]
    public string textTime; //[表記用]

    public GUIStyle LabelStyle;

    int CountSeconds;
    int CountMinutes;
    public bool timeOut;

    void Start()
    {

        initialTime = 0;

        // Both counters are still 0 here, so the offset stays 0.
        CountSeconds = CountSeconds + CountMinutes * 60;

        timeOut = false;
    }
	// Update is called once per frame
	void Update () {

    }


	void OnGUI () {
        //現在のゲーム経過時間を取得
        float t = Time.time + initialTime;  //[ゲーム経過時間 ＋ 初期値]
      
        // The cast truncates, so t = 12.7 gives 12 and the ceiling below has no fraction left.
        restSeconds = (int)(CountSeconds + t);

        //小数部分を切り上げて整数に変換
        roundedRestSeconds = Mathf.CeilToInt (restSeconds); 


        //読みやすいように秒単位を分:秒の表記に変換
        seconds = roundedRestSeconds % 60;
        // For 75 seconds this gives 1 minute and 15 seconds.
        minutes = roundedRestSeconds / 60;

        textTime = string.Format(  "{00}", seconds);

        // The label shows the raw total, such as 75, not minutes and seconds.
        GUI.Label (new Rect (240, 10, 100, 30),"Time: " + restSeconds ,LabelStyle);

    }

}
