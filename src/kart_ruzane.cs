/*
 * An empty component with no fields and no methods, so it adds no behaviour.
 */
using UnityEngine;

public class kart_ruzane : MonoBehaviour
{
}
