/*
 * Holds the player's hit points, which start at 100.
 */
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100f;
}
