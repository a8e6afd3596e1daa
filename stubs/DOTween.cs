// Replacement for DOTween (DG.Tweening), which is not served here: DOMove and DOScale move and
// scale a transform over their time in scaled game time, then call OnComplete's callback. A tween
// whose object is destroyed stops without calling back.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal TweenCallback onComplete;

        public Tween OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            Vector3 start = target.position;
            return run(target, duration, part => target.position = start + (endValue - start) * part);
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return run(target, duration, part => target.localScale = start + (endValue - start) * part);
        }

        static Tween run(Transform target, float duration, System.Action<float> apply)
        {
            var tween = new Tween();
            float elapsed = 0;
            Engine.addTicker(() =>
            {
                if (target == null)
                {
                    return false;
                }
                elapsed += Time.deltaTime;
                apply(duration > 0 && elapsed < duration ? elapsed / duration : 1);
                if (elapsed < duration)
                {
                    return true;
                }
                tween.onComplete?.Invoke();
                return false;
            });
            return tween;
        }
    }
}
