/*
 * Performs one-time scene setup from Update, branching on id. With id 0 it spawns the selected
 * track, its road prefab when flagged, and the selected car at the start position for the player's
 * track index, wires the car into the race menu and activates it; the following frame destroys the
 * Load object. With id 1 it deletes player and Starts when two Player-tagged objects exist, then
 * destroys Load.
 */
using UnityEngine;

public class load : MonoBehaviour {
    public CarMain menuRace;
    public GameObject menuRaceObj;
    private bool loaded;
    public int id;
	// Update is called once per frame
	void Update () {
        if (id == 0)
        {
            if (loaded == false)
            {
                if (Application.isPlaying == true)
                {
                    loaded = true;
                    starts objStarts = GameObject.Find("Starts").GetComponent<starts>();
                    player objPlayer = GameObject.Find("player").GetComponent<player>();
                    Instantiate(Resources.Load("tracks/" + objPlayer.traseu));
                    // The spawned track is found by Unity's "(Clone)" name suffix, so the track
                    // prefab's name must equal traseu.
                    if (GameObject.Find(objPlayer.traseu + "(Clone)").GetComponent<haveRoad>().road == true)
                    {
                        Instantiate(Resources.Load("tracks/Roads/" + objPlayer.traseu));
                    }
                    objPlayer.time = GameObject.Find("TimeLap").GetComponent<GUIText>();
                    objPlayer.recordGUI = GameObject.Find("RecordLap").GetComponent<GUIText>();
                    Destroy(GameObject.Find("/MainMenu"));
                    Instantiate(Resources.Load("cars/" + objPlayer.masina), objStarts.pozitii[objPlayer.idTraseu], Quaternion.identity);
                    // Only the y component of the stored start rotation is applied, as a yaw in
                    // degrees.
                    GameObject.Find(objPlayer.masina + "(Clone)").GetComponent<Transform>().Rotate(0f, objStarts.rotatie[objPlayer.idTraseu].y, 0f);
                    menuRace.Cars[0] = GameObject.Find(objPlayer.masina + "(Clone)").GetComponent<CarControl>();
                    menuRaceObj.active = true;
                }
            }
            else
            {
                Destroy(GameObject.Find("Load"));
            }
        }
        else if (id == 1)
        {
            if (GameObject.FindGameObjectsWithTag("Player").Length == 2)
            {
                Destroy(GameObject.Find("player"));
                Destroy(GameObject.Find("Starts"));
            }
            Destroy(GameObject.Find("Load"));
        }
	
	}

}
