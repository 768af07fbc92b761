/*
 * Stores an arrow prefab and a spawn interval as Inspector-set fields.
 */
using UnityEngine;

public class ArrowsSpawner : MonoBehaviour
{
    public GameObject ArrowsPrefab;
    public float spawnInterval;
}
