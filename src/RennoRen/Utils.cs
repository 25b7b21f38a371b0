using System.Collections.Generic;
using UnityEngine;

namespace RennoRen
{
    public static class PIDUtils
    {
        /// <summary>
        /// One step of a damped spring pulling current toward target (frequency in Hz, damping
        /// ratio 1 = critical), integrated implicitly so large steps stay stable. Updates velocity
        /// and returns the displacement to add to current.
        /// </summary>
        public static float CalcDisplacement(float current, float target, ref float velocity, float targetVelocity, float frequency, float damping, float deltaTime)
        {
            float omega = 2 * Mathf.PI * frequency;
            float stiffness = omega * omega;
            float friction = 2 * damping * omega;
            velocity = (velocity + deltaTime * stiffness * (target - current) + deltaTime * friction * targetVelocity)
                / (1 + deltaTime * friction + deltaTime * deltaTime * stiffness);
            return velocity * deltaTime;
        }

        public static Vector3 CalcDisplacement(Vector3 current, Vector3 target, ref Vector3 velocity, Vector3 targetVelocity, float frequency, float damping, float deltaTime)
        {
            return new Vector3(
                CalcDisplacement(current.x, target.x, ref velocity.x, targetVelocity.x, frequency, damping, deltaTime),
                CalcDisplacement(current.y, target.y, ref velocity.y, targetVelocity.y, frequency, damping, deltaTime),
                CalcDisplacement(current.z, target.z, ref velocity.z, targetVelocity.z, frequency, damping, deltaTime));
        }
    }

    public static class RandomUtils
    {
        /// <summary>
        /// Running totals of the weights, e.g. [1, 3, 2] gives [1, 4, 6] and a total of 6.
        /// </summary>
        public static List<int> GetAccumulatedWeightList(List<int> weights, out int totalWeight)
        {
            var accumulated = new List<int>();
            totalWeight = 0;
            foreach (var weight in weights)
            {
                totalWeight += weight;
                accumulated.Add(totalWeight);
            }
            return accumulated;
        }

        /// <summary>
        /// An index picked with a chance proportional to its weight.
        /// </summary>
        public static int WeightRandom(List<int> accumulatedWeights, int totalWeight)
        {
            int pick = Random.Range(0, totalWeight);
            for (int i = 0; i < accumulatedWeights.Count; ++i)
            {
                if (pick < accumulatedWeights[i])
                {
                    return i;
                }
            }
            return accumulatedWeights.Count - 1;
        }

        /// <summary>
        /// Points along the polyline, each a random distance between min and max after the last.
        /// </summary>
        public static List<Vector3> OnTheRoad(List<Vector3> points, float minDistance, float maxDistance)
        {
            var result = new List<Vector3>();
            float next = Random.Range(minDistance, maxDistance);
            for (int i = 1; i < points.Count; ++i)
            {
                var from = points[i - 1];
                float length = Vector3.Distance(from, points[i]);
                float walked = 0;
                while (length - walked >= next && next > 0)
                {
                    walked += next;
                    result.Add(Vector3.Lerp(from, points[i], walked / length));
                    next = Random.Range(minDistance, maxDistance);
                }
                next -= length - walked;
            }
            return result;
        }
    }

    public static class CreditUtils
    {
        /// <summary>
        /// Animation time for counting an amount, linear through (p0, time0) and (p1, time1).
        /// </summary>
        public static float CalcAnimationTime(int amount, int p0, int p1, float time0, float time1)
        {
            return time0 + (amount - p0) * (time1 - time0) / (p1 - p0);
        }
    }

    public static class PlatformDefines
    {
        /// <summary>
        /// An iPhone with the tall notched screen (about 19.5:9).
        /// </summary>
        public static bool iPhoneX()
        {
            return Application.platform == RuntimePlatform.IPhonePlayer && (float)Screen.height / Screen.width > 2.1f;
        }
    }

    public static class RennoRenGameObject
    {
        public static void DestroyChildren(GameObject parent)
        {
            for (int i = parent.transform.childCount - 1; i >= 0; --i)
            {
                Object.Destroy(parent.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// Screen names reported with screen visits.
    /// </summary>
    public enum ScreenName
    {
        Leaderboard,
    }
}
