// Stand-in for the NGUI interface library (a Unity asset, not served by any registry): the widgets,
// slider and tweens with the members the game's scripts call. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UISlicedSprite : UISprite { }

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class SpringPosition : MonoBehaviour { }

/// <summary>Runs over duration seconds of unscaled time, so it moves while the game is paused, and
/// at its end sends callWhenFinished to eventReceiver.</summary>
public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float factor;

	public void Play(bool forward) { enabled = true; }

	/// <summary>Back to the beginning.</summary>
	public void Reset()
	{
		factor = 0f;
		Sample(factor);
	}

	protected virtual void Sample(float factor) { }

	protected void Update()
	{
		factor = duration > 0f ? System.Math.Min(1f, factor + Time.unscaledDeltaTime / duration) : 1f;
		Sample(factor);
		if (factor < 1f) return;
		enabled = false;
		if (eventReceiver && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float factor) { transform.localPosition = from + (to - from) * factor; }

	/// <summary>Tweens the object's localPosition from where it is to pos.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.duration = duration;
		tween.Play(true);
		tween.Reset();
		return tween;
	}
}
