// Plays the engine's and the editor's part: the placeholder prefabs and the two levels, then each
// typed line is a menu button's method sent to MainMenu, or "click NAME" for a mouse click; after
// each line one frame runs and the scene is printed.
using System;
using UnityEngine;

public static class Program {
    /// <summary>
    /// Registers every prefab, loads level 0 and prints its first frame, then answers each input
    /// line with one message, one frame and one print; engine state is static, so a second call
    /// keeps objects that earlier loads kept.
    /// </summary>
    public static void Main()
    {
        // Each car gets a menu prefab named "NAME menu", whose clone prints as "NAME menu(Clone)",
        // and a driving prefab that carries CarControl.
        for (int i = 0; i < tracksAndCars.getNrOfCars(); i++)
        {
            Resources.Prefab("menuCars/" + tracksAndCars.getCar(i) + " menu");
            Resources.Prefab("cars/" + tracksAndCars.getCar(i)).AddComponent<CarControl>();
        }
        for (int i = 0; i < tracksAndCars.getNrOfTracks(); i++)
        {
            // haveRoad.road is true only when the track's type is "Asphalt"; the road prefab takes
            // the same last path part as its name, so a track and its road both print as
            // "NAME(Clone)".
            Resources.Prefab("tracks/" + tracksAndCars.getTrack(i)).AddComponent<haveRoad>().road = tracksAndCars.getTypeOfTrack(i) == "Asphalt";
            Resources.Prefab("tracks/Roads/" + tracksAndCars.getTrack(i));
        }
        Application.levels = new() { ("Menu", Menu), ("Racing", Racing) };
        Application.isPlaying = true;
        Application.LoadLevel(0);
        // Awake already ran inside AddComponent, so this frame runs Start and then the first
        // Update before the opening scene prints.
        GameObject.Frame();
        Print();
        // ReadLine gives null at the end of input and the loop stops; an empty line still goes to
        // MainMenu, is reported as having no receiver, and takes one frame.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            bool click = line.StartsWith("click ");
            // Substring(6) drops the six characters of "click "; Find only sees active objects.
            var target = click ? line.Substring(6) : "MainMenu";
            var g = GameObject.Find(target);
            if (g == null)
                Console.WriteLine("no object " + target);
            else
                g.SendMessage(click ? "OnMouseDown" : line);
            GameObject.Frame();
            Print();
        }
    }

    static void Menu()
    {
        var p = new GameObject("player") { tag = "Player" };
        p.AddComponent<dontdistroy>();
        var s = new GameObject("Starts");
        var st = s.AddComponent<starts>();
        s.AddComponent<dontdistroy>();
        int n = tracksAndCars.getNrOfTracks();
        st.pozitii = new Vector3[n];
        st.rotatie = new Vector3[n];
        for (int i = 0; i < n; i++)
        {
            // For track i the start is (i*100, 1, -i*50), turned i*90 about y, so track 2 gives
            // (200, 1, -100) turned (0, 180, 0).
            st.pozitii[i] = new Vector3(i * 100, 1, -i * 50);
            st.rotatie[i] = new Vector3(0, i * 90, 0);
        }
        var m = new GameObject("MainMenu");
        var mp = m.AddComponent<mousePress>();
        mp.menu = true;
        // All three labels sit on one object, and GetComponent<UILabel> would return only the
        // first of them, so each one is kept in its own field.
        mp.uiCar = m.AddComponent<UILabel>();
        mp.uiTrack = m.AddComponent<UILabel>();
        mp.uiLaps = m.AddComponent<UILabel>();
        mp.playerVar = p.AddComponent<player>();
        new GameObject("Load").AddComponent<load>().id = 1;
    }

    static void Racing()
    {
        var l = new GameObject("Load").AddComponent<load>();
        // The object is created inactive, so Find, Frame and Print skip it until it is set active;
        // Cars starts with a single null slot.
        l.menuRaceObj = new GameObject("RaceMenu") { active = false };
        l.menuRace = l.menuRaceObj.AddComponent<CarMain>();
        l.menuRace.Cars = new CarControl[1];
        new GameObject("TimeLap").AddComponent<GUIText>();
        new GameObject("RecordLap").AddComponent<GUIText>();
        new GameObject("Main Camera").AddComponent<CameraControl>();
        new GameObject("CameraSwitch").AddComponent<mousePress>().id = 7;
        new GameObject("BackToMenu").AddComponent<mousePress>().id = 8;
    }

    static void Print()
    {
        // The "--" line splits scenes for the tests; active objects print in creation order, and
        // each has a Transform from its constructor.
        Console.WriteLine("--");
        foreach (var g in GameObject.all)
            if (g.active)
                Console.WriteLine(g.name + " at " + g.GetComponent<Transform>().position + " turned " + g.GetComponent<Transform>().eulerAngles);
        var m = GameObject.Find("MainMenu")?.GetComponent<mousePress>();
        if (m != null)
            Console.WriteLine("labels: " + m.uiCar.text + " | " + m.uiTrack.text + " | " + m.uiLaps.text);
        var p = GameObject.Find("player")?.GetComponent<player>();
        if (p != null)
            Console.WriteLine($"player: car {p.masina} ({p.idMasina}), track {p.traseu} ({p.idTraseu}), laps {p.laps}");
        var r = GameObject.Find("RaceMenu")?.GetComponent<CarMain>();
        if (r != null)
            Console.WriteLine("CarMain.Cars[0]: " + r.Cars[0]?.gameObject.name);
        var c = GameObject.Find("Main Camera")?.GetComponent<CameraControl>();
        if (c != null)
            Console.WriteLine("camera view: " + c.view);
    }
}
