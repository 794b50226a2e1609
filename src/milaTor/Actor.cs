/*
 * Moves its object's transform from one position to another over a set time, after an optional
 * delay, along the chosen easing curve. Calling DoPositionTween again starts a new move.
 */
using UnityEngine;

namespace milaTor.Actor
{
	public class Actor : MonoBehaviour
	{
		Vector3 from;
		Vector3 to;
		float duration;
		float delay;
		LeanTweenType ease;
		float elapsed;
		bool moving;

		public void DoPositionTween(Vector3 from, Vector3 to, float duration, float delay, LeanTweenType ease)
		{
			this.from = from;
			this.to = to;
			this.duration = duration;
			this.delay = delay;
			this.ease = ease;
			elapsed = 0f;
			moving = true;
		}

		void Update()
		{
			if (!moving)
			{
				return;
			}
			elapsed += Time.deltaTime;
			if (elapsed < delay)
			{
				return;
			}
			float t = duration > 0f ? Mathf.Clamp01((elapsed - delay) / duration) : 1f;
			transform.position = Vector3.Lerp(from, to, Ease(t));
			if (t >= 1f)
			{
				moving = false;
			}
		}

		float Ease(float t)
		{
			if (t <= 0f || t >= 1f)
			{
				return t;
			}
			switch (ease)
			{
			case LeanTweenType.easeInExpo:
				return Mathf.Pow(2f, 10f * (t - 1f));
			case LeanTweenType.easeInOutExpo:
				return t < 0.5f ? 0.5f * Mathf.Pow(2f, 20f * t - 10f) : 1f - 0.5f * Mathf.Pow(2f, -20f * t + 10f);
			default:
				return t;
			}
		}
	}
}
