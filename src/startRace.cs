using UnityEngine;

/// <summary>
/// Unity still calls the empty Start and Update on every instance.
/// </summary>
public class startRace : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
