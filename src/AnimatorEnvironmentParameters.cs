/*
 * Two serializable classes, each pairing a float delay with either a bool or an int animator
 * parameter.
 */
using Sticky.Utils.Animations;

namespace Game
{
    [System.Serializable]
    public class AnimatorEnvironmentBoolParameter
    {
        public float Delay;
        public AnimatorBoolParameter Parameter;
    }

    [System.Serializable]
    public class AnimatorEnvironmentIntParameter
    {
        public float Delay;
        public AnimatorIntParameter Parameter;
    }
}
