/*
 * When OnStateEnter is called, sets track 0 of the animator's SkeletonAnimation to loop
 * animationName at the given speed.
 */
using UnityEngine;

public class animSpineMilaria : MonoBehaviour
{
    [SpineAnimation]
    public string animationName;
    public float speed;

    public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.GetComponent<Spine.Unity.SkeletonAnimation>().state.SetAnimation(0, animationName, true).timeScale = speed ;
    }


}
