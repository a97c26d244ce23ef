/*
 * Drives Program.Main with typed lines and checks both the printed scenes and the objects that are
 * still live afterwards. Play redirects Console in and out, so Main reads the given lines until
 * the end of input and every scene it prints begins with "--". Get reads from GameObject's static
 * list after Main returns, and Count counts the scene lines that contain a given part. Engine
 * state is static, so whatever one Play leaves behind is there for the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one class, so that the tests run in turn.
public class GameTests {
    // Types the lines into the example; returns the scene printed at the start and after each line.
    static string[] Play(params string[] lines)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        Console.SetIn(new StringReader(string.Concat(lines.Select(l => l + "\n"))));
        Program.Main();
        // Dropping the text before the first separator leaves scene 0 for the opening frame and
        // scene k for the state after line k, so two lines give three scenes.
        return output.ToString().Split("--\n").Skip(1).ToArray();
    }

    static T Get<T>(string name) where T : Component
    {
        // Find only sees active objects, so a name that is missing or inactive throws
        // NullReferenceException.
        return GameObject.Find(name).GetComponent<T>();
    }

    static int Count(string scene, string part)
    {
        return scene.Split('\n').Count(l => l.Contains(part));
    }

    [Fact]
    public void MenuOpensOnTheFirstCarAndTrack()
    {
        Assert.Contains("Dag FX menu(Clone)", Play()[0]);
        var m = Get<mousePress>("MainMenu");
        var p = Get<player>("player");
        Assert.Equal(("Dag FX", "DackTrack (Desert)", p.laps.ToString()), (m.uiCar.text, m.uiTrack.text, m.uiLaps.text));
        Assert.Equal(("Dag FX", "DackTrack", 0, 0), (p.masina, p.traseu, p.idMasina, p.idTraseu));
    }

    [Fact]
    public void CarsStepWithinTheFive()
    {
        // Stepping is expected to stop at both ends: index 0 stays after prevCar, five nextCar
        // lines reach Petrikmit 939, and the final prevCar gives Vristo MH500 at index 3.
        var scenes = Play("prevCar", "nextCar", "nextCar", "nextCar", "nextCar", "nextCar", "prevCar");
        Assert.Contains("labels: Dag FX |", scenes[1]);
        Assert.Contains("Rengan Mondu menu(Clone)", scenes[2]);
        Assert.Contains("labels: Petrikmit 939 |", scenes[6]);
        Assert.Equal((1, 1), (Count(scenes[7], " menu(Clone)"), Count(scenes[7], "Vristo MH500 menu(Clone)")));
        var p = Get<player>("player");
        Assert.Equal(("Vristo MH500", 3), (p.masina, p.idMasina));
    }

    [Fact]
    public void TracksStepWithinTheFive()
    {
        var scenes = Play("prevTrack", "nextTrack", "nextTrack", "nextTrack", "nextTrack", "nextTrack", "prevTrack");
        Assert.Contains("| DackTrack (Desert) |", scenes[1]);
        Assert.Contains("| Unite M (Asphalt) |", scenes[6]);
        var p = Get<player>("player");
        Assert.Equal(("Rally Track", 3), (p.traseu, p.idTraseu));
    }

    [Fact]
    public void LapsStayFromOneToNine()
    {
        // Nine prevLap lines are expected to bottom out at 1 and nine nextLap lines to top out at
        // 9; the labels line ends in the lap count.
        var scenes = Play(Enumerable.Repeat("prevLap", 9).Concat(Enumerable.Repeat("nextLap", 9)).ToArray());
        Assert.Contains("| 1\n", scenes[9]);
        Assert.Contains("| 9\n", scenes[18]);
        Assert.Equal(9, Get<player>("player").laps);
    }

    [Fact]
    public void StartRaceBuildsTheChosenTrackRoadAndCar()
    {
        // The empty last line adds one frame, so scenes[5] shows the race level one frame after it
        // was built; car 1 stands at track 2's start from Menu.
        var scenes = Play("nextCar", "nextTrack", "nextTrack", "startRace", "");
        Assert.Equal(2, Count(scenes[4], "Mountain Race(Clone)"));
        Assert.Contains("Rengan Mondu(Clone) at (200, 1, -100) turned (0, 180, 0)", scenes[4]);
        Assert.Contains("CarMain.Cars[0]: Rengan Mondu(Clone)", scenes[4]);
        Assert.Equal((1, 1, 0), (Count(scenes[4], "player at"), Count(scenes[4], "Starts at"), Count(scenes[4], "MainMenu at")));
        Assert.Equal((1, 0), (Count(scenes[4], "Load at"), Count(scenes[5], "Load at")));
        var p = Get<player>("player");
        Assert.Same(Get<GUIText>("TimeLap"), p.time);
        Assert.Same(Get<GUIText>("RecordLap"), p.recordGUI);
        // A second Play reloads the menu, and starting at once is expected to give DackTrack,
        // index 0, rather than the earlier choice.
        Assert.Equal(1, Count(Play("startRace")[1], "DackTrack(Clone)"));
    }

    [Fact]
    public void CameraSwitchMovesToTheNextView()
    {
        var scenes = Play("startRace", "click CameraSwitch");
        // view starts at 0, and one Next gives (0 + 1) % 3 = 1.
        Assert.Contains("camera view: 0", scenes[1]);
        Assert.Contains("camera view: 1", scenes[2]);
    }

    [Fact]
    public void BackToMenuKeepsOnePlayerAndStartsAgain()
    {
        // The laps set here are expected to survive the next Play's race and its return to the
        // menu, while car and track go back to index 0.
        Play("nextLap");
        var laps = Get<player>("player").laps;
        var scenes = Play("nextCar", "nextTrack", "startRace", "click BackToMenu", "nextCar", "nextTrack");
        Assert.Equal((1, 1), (Count(scenes[4], "player at"), Count(scenes[4], "Starts at")));
        Assert.Contains("Dag FX menu(Clone)", scenes[4]);
        Assert.Contains("labels: Dag FX | DackTrack (Desert) | " + laps + "\nplayer: car Dag FX (0), track DackTrack (0), laps " + laps, scenes[4]);
        Assert.Contains("labels: Rengan Mondu | Hard Off Road (Desert) |", scenes[6]);
    }
}
