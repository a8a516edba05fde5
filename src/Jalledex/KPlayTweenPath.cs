/*
 * Unity component that moves or scales its own transform along a GoDummyPath spline using a GoKit
 * tween. Awake builds the tween once from the inspector fields, and Start plays it when
 * PlayOnStart is set. Pause, Play and Stop all act on that same stored tween.
 */
using UnityEngine;

namespace Jalledex
{
	public class KPlayTweenPath : KBehaviour
	{
		public enum EffectProperty
		{
			Position,
			Scale
		}

		public EffectProperty Property;
		public GoDummyPath Path;

		// params
		public bool PlayOnStart = true;
		public bool Relative = true;
		public float Duration = 1f;
		public int LoopTime = 1;

		// private members
		GoTween mTween;

		void Awake()
		{
			// With no path assigned and none on this object, no tween is built, and Pause, Play
			// and Stop then do nothing.
			if (Path == null) {
				Path = gameObject.GetComponent<GoDummyPath> ();
			}

			if (Path == null) {
				return;
			}

			GoSpline spline = new GoSpline (Path.nodes);
			// config tweenner
			GoTweenConfig config = null;
			#region switch effect properties
			switch (Property) {
			case EffectProperty.Position:
				{
					config = new GoTweenConfig ()
                        .positionPath (spline, Relative);
					break;
				}
			case EffectProperty.Scale:
				{
					config = new GoTweenConfig ()
                        .scalePath (spline, Relative);
					break;
				}
			default:
				return;
			}
			#endregion
			// LoopTime becomes the tween's iteration count. Relative is passed to the path config
			// so the spline is applied relative to the transform's starting value.
			config.setIterations (LoopTime);
			mTween = Go.to (gameObject.transform, Duration, config);
		}

		void Start()
		{
			if (PlayOnStart) {
				Play ();
			}
		}

		public void Pause()
		{
			if (mTween != null) {
				mTween.pause ();
			}
		}

		public void Play()
		{
			if (mTween != null) {
				mTween.play ();
			}
		}

		public void Stop()
		{
			if (mTween != null) {
				mTween.destroy ();
			}
		}
	}
}
