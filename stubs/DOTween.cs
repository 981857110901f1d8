// Stand-in for DOTween: a small working replacement. Each tween runs frame by frame on the engine's
// clock, from the value it starts at to its end value, with real easing, driven by the Update of a
// kept [DOTween] object as in the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only two ease types exist here; DOTween itself offers many more, such as Linear and InQuad.
    /// </summary>
    public enum Ease { OutQuad, OutElastic }

    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();
        static GameObject runner;
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;
        Ease ease = Ease.OutQuad;

        internal Tweener(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
            if (runner == null)
            {
                runner = new GameObject("[DOTween]");
                runner.AddComponent<TweenRunner>();
                UnityEngine.Object.DontDestroyOnLoad(runner);
            }
            running.Add(this);
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        internal static float Lerp(float from, float to, float t) => from + (to - from) * t;

        float Eased(float t)
        {
            if (ease == Ease.OutQuad)
            {
                return t * (2 - t);
            }
            return t == 0 || t == 1 ? t : MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * 2 * MathF.PI / 3) + 1;
        }

        class TweenRunner : MonoBehaviour
        {
            void Update()
            {
                foreach (Tweener tween in running.ToList())
                {
                    tween.elapsed += Time.deltaTime;
                    float t = Math.Min(tween.elapsed / tween.duration, 1);
                    tween.apply(tween.Eased(t));
                    if (t >= 1)
                    {
                        running.Remove(tween);
                    }
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float start = target.alpha;
            return new Tweener(duration, t => target.alpha = Tweener.Lerp(start, endValue, t));
        }

        public static Tweener DOScaleY(this Transform target, float endValue, float duration)
        {
            Vector3 start = target.localScale;
            return new Tweener(duration, t => target.localScale = new Vector3(start.x, Tweener.Lerp(start.y, endValue, t), start.z));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return new Tweener(duration, t => target.localPosition = start + (endValue - start) * t);
        }
    }

    public static class ShortcutExtensions43
    {
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            float start = target.color.a;
            return new Tweener(duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, Tweener.Lerp(start, endValue, t)));
        }
    }
}
