/*
 * Holds a content parent and a name prefab as Inspector references.
 */
using UnityEngine;

public class CreditManager : MonoBehaviour
{
    public Transform Content;
    public GameObject NamePrefab;
}
