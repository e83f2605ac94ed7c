// Stand-in for DOTween (DG.Tweening): DOScale and DOFade jump to their end value once the duration has
// passed on the engine clock, then run OnComplete. No in-between frames.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        TweenCallback onComplete;

        internal Tween(float duration, System.Action finish)
        {
            Engine.Schedule(duration, () => { finish(); onComplete?.Invoke(); });
        }

        public Tween OnComplete(TweenCallback action) { onComplete = action; return this; }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOScale(this Transform target, Vector3 endValue, float duration) =>
            new Tween(duration, () => target.localScale = endValue);

        public static Tween DOFade(this UnityEngine.UI.Image target, float endAlpha, float duration) =>
            new Tween(duration, () => { var c = target.color; target.color = new Color(c.r, c.g, c.b, endAlpha); });
    }
}
