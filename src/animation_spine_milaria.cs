using UnityEngine;
using Spine.Unity;
using Spine;

public class animation_spine_milaria : MonoBehaviour
{
    public SkeletonGraphic skeletonGraphic;
    public AnimationReferenceAsset  open;
    public AnimationReferenceAsset  tap;
    public bool animOpen;
    public bool animTab;

    private void Start()
    {
        skeletonGraphic = GetComponent<SkeletonGraphic>();
    }

    //get enument animatino and add to applly.
    public void AddAnimation(AnimationReferenceAsset animation, bool loop)
    {
         // This queues on track 1 with no delay. The completion handler does nothing.
         skeletonGraphic.AnimationState.AddAnimation(1, animation, loop, 0).Complete += AnimationEntry_Complete;
    }

    private void AnimationEntry_Complete(TrackEntry trackEntry)
    {
    }

    private void Update()
    {

        // When animOpen is set, this queues one copy on track 3 and then clears the flag.
        if(animOpen==true)
        {
            skeletonGraphic.AnimationState.AddAnimation(3, open, true, 1);
            animOpen = false;
        }

    }

}
