// Stand-in for NGUI (global namespace, as NGUI has it): the widgets' members that src/ and the
// example use. Nothing is drawn; the example prints the labels and sprites.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIButton : MonoBehaviour
{
	/// <summary>
	/// The button whose click is being sent, while it is sent.
	/// </summary>
	public static UIButton current;
}

/// <summary>
/// Tweens its object's localScale from `from` to `to` over `duration` seconds.
/// </summary>
public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public float duration = 1f;
	float factor = 1f;
	bool playing;

	public void ResetToBeginning()
	{
		factor = 0f;
		transform.localScale = from;
	}

	public void PlayForward()
	{
		playing = true;
	}

	void Update()
	{
		if (!playing)
		{
			return;
		}
		factor += Time.deltaTime / duration;
		transform.localScale = Vector3.Lerp(from, to, factor);
		playing = factor < 1f;
	}
}
