/*
 * Gives an enemy a hit-point count that starts at three.
 */
using UnityEngine;

public class Opponent : MonoBehaviour
{
    public int hitPoints = 3;
}
