using UnityEngine;

namespace SJUtil
{
    /// <summary>
    /// 씬에 하나 있는 T를 Instance로 돌려주는 MonoBehaviour 베이스. Awake를 기다리지 않고 씬에서 찾는다.
    /// </summary>
    public class SJUtilObjectSingletone<T> : MonoBehaviour where T : MonoBehaviour
    {
        public static T Instance
        {
            get { return FindObjectOfType<T>(); }
        }
    }

    public static class SJUtil
    {
        /// <summary>
        /// current를 target 쪽으로 step만큼 옮긴다. 넘어가지 않고 target에 정확히 멈춘다.
        /// </summary>
        public static float MoveValue_float(float current, float target, float step)
        {
            if (current < target)
                return System.Math.Min(current + step, target);
            return System.Math.Max(current - step, target);
        }

        /// <summary>
        /// 배열의 항목을 무작위 순서로 담은 새 배열.
        /// </summary>
        public static T[] Shuffle<T>(T[] array)
        {
            T[] result = (T[])array.Clone();
            for (int i = result.Length - 1; i > 0; i--)
            {
                int j = Random.Range(0, i + 1);
                T temp = result[i];
                result[i] = result[j];
                result[j] = temp;
            }
            return result;
        }
    }
}
