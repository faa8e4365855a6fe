// Stand-in for the UI kit's (NGUI) tweens: once played, each moves its transform from `from` to
// `to` over `duration` seconds of game time, frame by frame, and stops at `to`.
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	Direction mDirection = Direction.Forward;
	float mFactor;
	bool mPlaying;

	public void Play (bool forward = true)
	{
		mDirection = forward ? Direction.Forward : Direction.Reverse;
		mPlaying = true;
	}

	public void PlayForward ()
	{
		Play (true);
	}

	/// <summary>
	/// Puts the tween back at the start of its direction.
	/// </summary>
	public void ResetToBeginning ()
	{
		mFactor = mDirection == Direction.Forward ? 0f : 1f;
		Sample (mFactor);
	}

	void Update ()
	{
		if (!mPlaying)
			return;
		mFactor += (int)mDirection * Engine.deltaTime / duration;
		if (mFactor >= 1f || mFactor <= 0f) {
			mFactor = mFactor >= 1f ? 1f : 0f;
			mPlaying = false;
		}
		Sample (mFactor);
	}

	protected abstract void Sample (float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample (float factor)
	{
		transform.localPosition = Vector3.Lerp (from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;

	protected override void Sample (float factor)
	{
		transform.localScale = Vector3.Lerp (from, to, factor);
	}
}

/// <summary>
/// from and to are Euler angles.
/// </summary>
public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Sample (float factor)
	{
		Vector3 angles = Vector3.Lerp (from, to, factor);
		transform.localRotation = Quaternion.Euler (angles.x, angles.y, angles.z);
	}
}
