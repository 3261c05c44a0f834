// Stand-in for NGUI (a small working replacement): widgets with alpha and colour, sprites, labels, and the
// alpha, position and scale tweens. Tweens run in unscaled time, as NGUI's do by default, and linearly: the
// animation curves are stored only.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Vector4 (1, 1, 1, 1);
	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text;
}

public abstract class UITweener : MonoBehaviour
{
	public AnimationCurve animationCurve;
	public float duration;
	float elapsed;

	/// <summary>Adds the tween to go, or reuses the one there, and starts it over.</summary>
	protected static T Begin<T> (GameObject go, float duration) where T : UITweener, new ()
	{
		T tween = go.GetComponent<T> () ?? go.AddComponent<T> ();
		tween.duration = duration;
		tween.elapsed = 0;
		tween.enabled = true;
		return tween;
	}

	protected void Update ()
	{
		elapsed += Time.unscaledDeltaTime;
		float factor = duration > 0 ? Math.Min (elapsed / duration, 1f) : 1f;
		Sample (factor);
		if (factor >= 1f)
			enabled = false;
	}

	protected abstract void Sample (float factor);
}

public class TweenAlpha : UITweener
{
	public float from, to, value = 1;

	public static TweenAlpha Begin (GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = Begin<TweenAlpha> (go, duration);
		UIWidget widget = go.GetComponent<UIWidget> ();
		tween.from = widget != null ? widget.alpha : tween.value;
		tween.to = alpha;
		return tween;
	}

	protected override void Sample (float factor)
	{
		value = from + (to - from) * factor;
		UIWidget widget = GetComponent<UIWidget> ();
		if (widget != null)
			widget.alpha = value;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition> (go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}

	protected override void Sample (float factor) { transform.localPosition = Vector3.Lerp (from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale> (go, duration);
		tween.from = go.transform.localScale;
		tween.to = scale;
		return tween;
	}

	protected override void Sample (float factor) { transform.localScale = Vector3.Lerp (from, to, factor); }
}
