/*
 * Stores a bubble prefab, a spawn interval and a bubble lifetime as Inspector fields.
 */
using UnityEngine;

public class BubbleSpawner : MonoBehaviour
{
    public GameObject bubblePrefab;
    public float spawnInterval;
    public float bubbleTime;
}
