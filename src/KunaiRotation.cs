/*
 * Spins its object every frame by xSpeed, ySpeed and zSpeed degrees per second about its three
 * axes.
 */
using UnityEngine;

public class KunaiRotation : MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
    public float zSpeed;

    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(xSpeed * Time.deltaTime, ySpeed * Time.deltaTime, zSpeed * Time.deltaTime);
    }
}
