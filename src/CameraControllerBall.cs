using UnityEngine;

public class CameraControllerBall : MonoBehaviour
{
    public float theta;

    Transform toop;
    Vector3 offset;

    void Start()
    {
        toop = GameObject.FindGameObjectWithTag("Ball").transform;
        offset = transform.position - toop.position;
    }

    void LateUpdate()
    {
        // the camera keeps its place behind the ball
        transform.position = toop.position + offset;
        // theta: the camera's angle around the ball on the ground, in degrees; straight behind is -90
        theta = Mathf.Atan(offset.z / offset.x) * 180f / Mathf.PI;
        if (offset.x < 0)
        {
            theta += 180f;
        }
    }
}
