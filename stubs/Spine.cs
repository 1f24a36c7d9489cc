// Stand-in for the Spine runtime (spine-unity): animation state holders, nothing is drawn. Each track
// plays its entry and then its queued ones; an entry's Complete fires when its animation's duration
// has run in the engine's frame step (every pass when it loops).
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public delegate void TrackEntryDelegate(TrackEntry trackEntry);

    public class TrackEntry
    {
        public int TrackIndex;
        public string AnimationName;
        public float Duration;
        public bool Loop;
        public float Delay;
        public float TrackTime;
        public float timeScale = 1f;
        internal int completions;
        public event TrackEntryDelegate Complete;
        internal void OnComplete() => Complete?.Invoke(this);
    }

    public class AnimationState
    {
        readonly SortedDictionary<int, List<TrackEntry>> tracks = new SortedDictionary<int, List<TrackEntry>>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            // Duration stays zero here, so this entry's Complete fires on the first Update and
            // only once, even when it loops; Spine takes the duration from the skeleton data and
            // throws for a name it does not have.
            var entry = new TrackEntry { TrackIndex = trackIndex, AnimationName = animationName, Loop = loop };
            tracks[trackIndex] = new List<TrackEntry> { entry };
            return entry;
        }

        public TrackEntry AddAnimation(int trackIndex, Spine.Unity.AnimationReferenceAsset animation, bool loop, float delay)
        {
            var entry = new TrackEntry { TrackIndex = trackIndex, AnimationName = animation.name, Duration = animation.duration, Loop = loop };
            if (!tracks.TryGetValue(trackIndex, out var queue)) tracks[trackIndex] = queue = new List<TrackEntry>();
            if (queue.Count > 0)
            {
                var last = queue[queue.Count - 1];
                entry.Delay = delay > 0f ? delay : last.Duration + delay;
            }
            queue.Add(entry);
            return entry;
        }

        public void Update(float delta)
        {
            foreach (var queue in new List<List<TrackEntry>>(tracks.Values))
            {
                if (queue.Count == 0) continue;
                var current = queue[0];
                current.TrackTime += delta * current.timeScale;
                bool due = current.Duration > 0f ? current.TrackTime >= current.Duration * (current.completions + 1) : current.completions == 0;
                if (due && (current.Loop || current.completions == 0))
                {
                    current.completions++;
                    current.OnComplete();
                }
                if (queue.Count > 1 && current.TrackTime >= queue[1].Delay) queue.RemoveAt(0);
            }
        }
    }
}

namespace Spine.Unity
{
    public class AnimationReferenceAsset : UnityEngine.Object
    {
        public float duration;
    }

    public class SkeletonGraphic : MonoBehaviour
    {
        Spine.AnimationState animationState;
        public Spine.AnimationState AnimationState => animationState ??= new Spine.AnimationState();
        void Update() => AnimationState.Update(Time.deltaTime);
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        Spine.AnimationState animationState;
        public Spine.AnimationState state => animationState ??= new Spine.AnimationState();
        void Update() => state.Update(Time.deltaTime);
    }
}

// animSpineMilaria.cs names the attribute without `using Spine.Unity;`.
[System.AttributeUsage(System.AttributeTargets.Field)]
public class SpineAnimationAttribute : System.Attribute { }
