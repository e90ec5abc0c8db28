/*
 * Empty behaviour whose presence lets searches by type find victims.
 */
using UnityEngine;

public class Victim : MonoBehaviour
{
}
