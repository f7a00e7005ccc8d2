/*
 * Gives the pointer position, read from the mouse position.
 */
using UnityEngine;

public static class Utility
{
    public static Vector3 touchPosition()
    {
        return Input.mousePosition;
    }
}
