// Stand-in for the car controller package (RCC_Settings, RCC_Camera); it is not the real product and
// drives no car: it holds the settings and camera values the game's scripts set.
using UnityEngine;

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();
    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}

public class RCC_Camera : MonoBehaviour
{
    public float distance;
    public float height;
}
