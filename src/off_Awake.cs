/*
 * Destroys its own GameObject as soon as it wakes, before Start runs.
 */
using UnityEngine;

public class off_Awake : MonoBehaviour
{
    private void Awake()
    {
        Destroy(gameObject);
    }
}
