using UnityEngine;

public class ui_motion : MonoBehaviour{
    void Start(){
    }

    void Update(){
    }
    /// <summary>
    /// The new local position is built from the current local coordinates, so the shift is +40
    /// in the parent's space.
    /// </summary>
    public void xy_motion_call(GameObject game_object_for_motion){
        game_object_for_motion.transform.localPosition=new Vector2(game_object_for_motion.transform.localPosition.x+40,game_object_for_motion.transform.localPosition.y+40);
    }
}
