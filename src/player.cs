/*
 * Holds masina, traseu, their ids, laps and two GUIText fields.
 */
using UnityEngine;

public class player : MonoBehaviour {
    public string masina;
    public string traseu;
    public int idMasina;
    public int idTraseu;
    public int laps;
    public GUIText time;
    public GUIText recordGUI;
}
