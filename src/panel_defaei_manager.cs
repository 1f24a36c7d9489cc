/*
 * Component whose Start and Update are empty, so attaching it adds no behaviour.
 */
using UnityEngine;

public class panel_defaei_manager : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
