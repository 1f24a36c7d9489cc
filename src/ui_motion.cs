using UnityEngine;

public class ui_motion : MonoBehaviour{
    void Start(){
    }

    void Update(){
    }
    /// <summary>
    /// The new local position is built from world coordinates, so the shift is only +40 when the
    /// parent has no offset or scale.
    /// </summary>
    public void xy_motion_call(GameObject game_object_for_motion){
        game_object_for_motion.transform.localPosition=new Vector2(game_object_for_motion.transform.position.x+40,game_object_for_motion.transform.position.y+40);
    }
}
