/*
 * Fires on Fire1. It plays the gun's AudioSource, spawns muzzle and a bullet at this transform,
 * and pushes the bullet along transform.forward with force speed. OnGUI draws the static score as
 * a bar.
 */
using UnityEngine;

public class shooter : MonoBehaviour
{
    public Rigidbody bullet;

    public GameObject muzzle;

    public GameObject gun;

    void Start()
    {
        
    }

    void Update()
    {
        if  (Input.GetButtonDown("Fire1"))
        {
            gun.GetComponent<AudioSource>().Play();

            Instantiate (muzzle, transform.position, transform.rotation);
            Rigidbody bulletInstance;
            bulletInstance = Instantiate (bullet, transform.position, transform.rotation) as Rigidbody;

            bulletInstance.AddForce(transform.forward * speed);
        }
    }

    void OnGUI()
    {
        // The bar width uses integer math. With Screen.width 1920 and score 100, 1920 / 3 = 640,
        // times 100 is 64000, and divided by 100 gives 640, a third of the screen.
        GUI.Box (new Rect(0, 0, Screen.width / 3 * score / 100, 30), "" + score);
    }

    public int speed = 2000;

    public static int score = 100;
}
