using UnityEngine;

public class starts : MonoBehaviour {
    // Indexed by idTraseu: a start position and a turn for every track.
    public Vector3[] pozitii;
    public Vector3[] rotatie;
}
