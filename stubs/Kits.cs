// Stand-ins for the UI kit's label and the vehicle-physics kit's scripts: only what the game calls.
using UnityEngine;

public class UILabel : MonoBehaviour {
    public string text;
}

public class CarControl : MonoBehaviour {
}

public class CarMain : MonoBehaviour {
    public CarControl[] Cars;
}

// Next moves to the next of the camera's views, wrapping after the last.
public class CameraControl : MonoBehaviour {
    public int view;
    public int views = 3;

    public void Next()
    {
        view = (view + 1) % views;
    }
}
