/*
 * Empty component; Spawn in the example attaches it to each enemy.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour
{
}
