/*
 * Counts destroyed enemies: each run of enemyDestroyed adds one and yields nothing.
 */
using System.Collections;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public GameObject player;
    public int enemiesDestroyed;

    public IEnumerator enemyDestroyed()
    {
        enemiesDestroyed++;
        yield break;
    }
}
