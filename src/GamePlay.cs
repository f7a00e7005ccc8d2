/*
 * Holds references to the gameplay scene's two recovery panels.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour
{
    public GameObject recoverHealthPannel;
    public GameObject recoverGarnadePannel;
}
