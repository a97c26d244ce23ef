/*
 * Static lookup of car names, track names and track surface types by index; trasee and typeTrack
 * are parallel, so a track's surface shares its index.
 */
using UnityEngine;

public static class tracksAndCars {
    static string[] masini = { "Dag FX", "Rengan Mondu", "Scandar M", "Vristo MH500", "Petrikmit 939" };
    static string[] trasee = { "DackTrack", "Hard Off Road", "Mountain Race", "Rally Track", "Unite M" };
    static string[] typeTrack = { "Desert", "Desert", "Asphalt", "Dirt", "Asphalt" };
    public static string getCar(int pos)
    {
        // A position outside the array throws IndexOutOfRangeException.
        return masini[pos];
    }
    public static string getTrack(int pos)
    {
        return trasee[pos];
    }
    public static string getTypeOfTrack(int pos)
    {
        return typeTrack[pos];
    }
    public static int getNrOfCars()
    {
        return masini.Length;
    }
    public static int getNrOfTracks()
    {
        return trasee.Length;
    }

}
