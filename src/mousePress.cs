/*
 * Runs a car and track selection menu: when menu is set, Start shows the first car and track, and
 * the button methods step static indices through the lists from tracksAndCars. Each car step
 * spawns a matching "menuCars" prefab, and every choice is copied into playerVar for the race
 * scene. Because noCar, noTrack and laps are static, all instances share one selection.
 */
using UnityEngine;
public class mousePress : MonoBehaviour
{
    public UILabel uiCar;
    public UILabel uiTrack;
    public UILabel uiLaps;
    public int id;
    public player playerVar;
    static int noCar;
    static int noTrack;
    public bool menu;
    /// <summary>
    /// Set once per run and not reset by Start, so the menu shows the last chosen lap count when it
    /// is shown again.
    /// </summary>
    static int laps=2;
    void Start()
    {
        if (menu == true)
        {
            Instantiate(Resources.Load("menuCars/"+tracksAndCars.getCar(0)+" menu"));
            playerVar.masina=tracksAndCars.getCar(0);
            playerVar.traseu=tracksAndCars.getTrack(0);
            uiCar.text=playerVar.masina;
            uiTrack.text=playerVar.traseu+" ("+tracksAndCars.getTypeOfTrack(0)+")";
            playerVar.idMasina=0;
            playerVar.idTraseu=0;
            noCar=0;
            noTrack=0;
            uiLaps.text=laps.ToString();
            playerVar.laps=laps;
        }
    }
    public void nextLap()
    {
        // Keeps laps within 1 to 9; at 9, nextLap does nothing.
        if(laps!=9)
        {
            laps++;
            uiLaps.text=laps.ToString();
            playerVar.laps=laps;
        }
    }
    public void prevLap()
    {
        if(laps!=1)
        {
            laps--;
            uiLaps.text=laps.ToString();
            playerVar.laps=laps;
        }
    }
    public void prevCar()
    {
        if(noCar!=0)
        {
          // Removes the current preview before the next one is spawned, so only one car is shown.
          deleteAllMenuCars();
          noCar--;
          uiCar.text=tracksAndCars.getCar(noCar);
          Instantiate(Resources.Load("menuCars/"+tracksAndCars.getCar(noCar)+" menu"));
          playerVar.masina=uiCar.text;
          playerVar.idMasina=noCar;
          

        }
    }
    public void nextCar()
    {  
            if(noCar<tracksAndCars.getNrOfCars()-1 )
        { 
            deleteAllMenuCars();
            noCar++;
            uiCar.text=tracksAndCars.getCar(noCar);
            Instantiate(Resources.Load("menuCars/"+tracksAndCars.getCar(noCar)+" menu"));
            playerVar.masina=uiCar.text;
            playerVar.idMasina=noCar;

        }
    }
    
    public void prevTrack()
    {
        // Unlike the car methods, the label and playerVar are rewritten even when the index is
        // already at the first track.
        if(noTrack!=0)
        {
        noTrack--;
        }

        uiTrack.text=tracksAndCars.getTrack(noTrack)+" ("+tracksAndCars.getTypeOfTrack(noTrack)+")";
         playerVar.traseu=tracksAndCars.getTrack(noTrack);
         playerVar.idTraseu=noTrack;
    }
    public void nextTrack()
    {
        if(noTrack<tracksAndCars.getNrOfTracks()-1)
        {
        noTrack++;
        }
        uiTrack.text=tracksAndCars.getTrack(noTrack)+" ("+tracksAndCars.getTypeOfTrack(noTrack)+")";
        playerVar.traseu=tracksAndCars.getTrack(noTrack);
        playerVar.idTraseu=noTrack;
    }
   
    public void startRace()
    {  
       Application.LoadLevel ("Racing");
        
    }

    /// <summary>
    /// Id 7 moves the camera to its next view, and id 8 loads scene 0.
    /// </summary>
    void OnMouseDown()
    {
        if(id==7)
        {
            GameObject.Find("/Main Camera").GetComponent<CameraControl>().Next();
        }
        if(id==8)
        {
          Application.LoadLevel(0);
        }
    }
    public static void deleteAllMenuCars()
    {
                // Unity names an instantiated copy after its prefab plus "(Clone)", which is the
                // name Find looks for.
                Destroy(GameObject.Find("Dag FX menu(Clone)"));
                Destroy(GameObject.Find("Rengan Mondu menu(Clone)"));
                Destroy(GameObject.Find("Scandar M menu(Clone)"));
                Destroy(GameObject.Find("Vristo MH500 menu(Clone)"));
                Destroy(GameObject.Find("Petrikmit 939 menu(Clone)"));
    }
}
