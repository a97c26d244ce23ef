/*
 * Per-track flag; when true, the loader also instantiates a matching road prefab.
 */
using UnityEngine;

public class haveRoad : MonoBehaviour {
    public bool road;
}
