// Stand-in for the DragonBones Unity runtime, which can't run here: an armature whose animation
// records what it was told to play; nothing is drawn.
using UnityEngine;

namespace DragonBones
{
    public class UnityArmatureComponent : MonoBehaviour
    {
        public Animation animation = new Animation();
    }

    public class Animation
    {
        public string lastAnimationName { get; private set; }

        public void Play(string animationName)
        {
            lastAnimationName = animationName;
        }
    }
}
