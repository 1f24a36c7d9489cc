// Stand-in for DOTween: DOShakePosition shakes a transform's local position over its duration in the
// engine's frame step and then puts it back.
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>
        /// Returns nothing and ignores vibrato and randomness, unlike DOTween, which returns the
        /// tween and uses both to pace and aim the shakes.
        /// </summary>
        public static void DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            var shake = target.gameObject.GetComponent<PositionShake>();
            if (shake == null) shake = target.gameObject.AddComponent<PositionShake>();
            shake.duration = duration;
            shake.elapsed = 0f;
            shake.strength = strength;
            shake.snapping = snapping;
            shake.fadeOut = fadeOut;
        }
    }

    internal class PositionShake : MonoBehaviour
    {
        internal float duration, elapsed;
        internal Vector3 strength;
        internal bool snapping, fadeOut;
        Vector3 offset;

        void Update()
        {
            transform.localPosition -= offset;
            offset = Vector3.zero;
            elapsed += Time.deltaTime;
            if (elapsed >= duration)
            {
                Destroy(this);
                return;
            }
            float k = fadeOut ? 1f - elapsed / duration : 1f;
            offset = new Vector3(Random.Range(-strength.x, strength.x), Random.Range(-strength.y, strength.y), Random.Range(-strength.z, strength.z)) * k;
            if (snapping) offset = new Vector3(Mathf.Round(offset.x), Mathf.Round(offset.y), Mathf.Round(offset.z));
            transform.localPosition += offset;
        }
    }
}

namespace DG.Tweening.Core.Enums { internal static class Placeholder { } }
