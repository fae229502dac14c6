// Stand-in for DOTween (DG.Tweening), which can't run here: the tweens that the scripts build and
// play, advanced linearly by Engine.Frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public class Tweener
    {
        internal Component target;
        internal Action<float> apply;
        internal float duration, elapsed;
        internal bool autoKill = true, paused, backwards;

        public Tweener SetAutoKill(bool autoKillOnCompletion)
        {
            autoKill = autoKillOnCompletion;
            return this;
        }

        public Tweener Pause()
        {
            paused = true;
            return this;
        }

        // Moves towards the end, or back towards the start; stops at either.
        internal void Advance(float dt)
        {
            // Progress is linear in elapsed time here, whereas DOTween eases tweens with
            // Ease.OutQuad unless told otherwise.
            elapsed = Math.Clamp(elapsed + (backwards ? -dt : dt), 0, duration);
            apply(duration > 0 ? elapsed / duration : 1);
            if (elapsed == (backwards ? 0 : duration))
            {
                paused = true;
                if (autoKill && !backwards) DOTween.tweens.Remove(this);
            }
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        internal static Tweener To(Component target, Action<float> apply, float duration)
        {
            Tweener t = new Tweener { target = target, apply = apply, duration = duration };
            tweens.Add(t);
            if (duration <= 0) t.Advance(0);
            return t;
        }

        internal static void Step(float dt)
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (!t.paused) t.Advance(dt);
            }
        }

        internal static int Play(Component target, bool backwards)
        {
            int n = 0;
            foreach (Tweener t in tweens)
            {
                if (t.target != target) continue;
                t.backwards = backwards;
                t.paused = false;
                n++;
            }
            return n;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return DOTween.To(target, p => target.localPosition = start * (1 - p) + endValue * p, duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            float start = target.alpha;
            return DOTween.To(target, p => target.alpha = start * (1 - p) + endValue * p, duration);
        }

        public static int DOPlayForward(this Component target)
        {
            return DOTween.Play(target, false);
        }

        public static int DOPlayBackwards(this Component target)
        {
            return DOTween.Play(target, true);
        }
    }
}
