// Stand-in for the DOTween library, which is not on this machine: the transform tweens that the
// scripts call. A hidden kept-alive object moves them on with the engine stand-in's frames, with
// DOTween's default out-quad ease. All rotations here are about z.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public class Tweener
    {
        public TweenCallback onComplete;
        internal Transform target;
        internal float duration;
        internal float elapsed;
        internal bool paused;
        // Reads the start value on the tween's first frame and gives the setter for eased progress.
        internal Func<Action<float>> begin;
        internal Action<float> apply;

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        // Fast takes the shortest way to the angle, FastBeyond360 the whole way, the two Add modes
        // add to the current angle.
        public static Tweener DORotate(this Transform t, Vector3 end, float duration, RotateMode mode = RotateMode.Fast)
        {
            return TweenManager.add(t, duration, () =>
            {
                float from = t.rotation.eulerAngles.z, to = end.z;
                if (mode == RotateMode.Fast) to = from + ((end.z - from) % 360 + 540) % 360 - 180;
                if (mode == RotateMode.WorldAxisAdd || mode == RotateMode.LocalAxisAdd) to = from + end.z;
                return k => t.rotation = Quaternion.Euler(0, 0, from + (to - from) * k);
            });
        }

        public static Tweener DOScale(this Transform t, Vector3 end, float duration)
        {
            return TweenManager.add(t, duration, () =>
            {
                Vector3 from = t.localScale;
                return k => t.localScale = from + (end - from) * k;
            });
        }

        public static Tweener DOMove(this Transform t, Vector3 end, float duration)
        {
            return TweenManager.add(t, duration, () =>
            {
                Vector3 from = t.position;
                return k => t.position = from + (end - from) * k;
            });
        }

        public static void DOPlay(this Transform t) { TweenManager.pause(t, false); }

        public static void DOPause(this Transform t) { TweenManager.pause(t, true); }
    }
}

namespace DG.Tweening.Core
{
    // Behaviour of the hidden object that moves every tween on by one frame.
    internal class TweenManager : MonoBehaviour
    {
        static readonly List<Tweener> tweens = new List<Tweener>();
        static TweenManager runner;

        internal static Tweener add(Transform target, float duration, Func<Action<float>> begin)
        {
            if (runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                runner = go.AddComponent<TweenManager>();
                DontDestroyOnLoad(go);
            }
            Tweener t = new Tweener { target = target, duration = duration, begin = begin };
            tweens.Add(t);
            return t;
        }

        internal static void pause(Transform target, bool paused)
        {
            foreach (Tweener t in tweens)
                if (ReferenceEquals(t.target, target)) t.paused = paused;
        }

        // A tween ends at its end value, then calls onComplete; one whose target was destroyed is
        // dropped without it.
        void Update()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == null)
                {
                    tweens.Remove(t);
                    continue;
                }
                if (t.paused) continue;
                if (t.apply == null) t.apply = t.begin();
                t.elapsed += Time.deltaTime;
                float k = t.duration <= 0 ? 1 : Math.Min(t.elapsed / t.duration, 1);
                t.apply(Easing.out_quad(k));
                if (k < 1) continue;
                tweens.Remove(t);
                if (t.onComplete != null) t.onComplete();
            }
        }
    }
}

namespace DG.Tweening.Plugins.Core
{
    internal static class Easing
    {
        // Fast at first, slowing down to the end value.
        internal static float out_quad(float k) { return 1 - (1 - k) * (1 - k); }
    }
}
