// Stand-in for the Realistic Car Controller asset (a paid engine asset, not served): the members
// that the scripts call. It drives nothing; speed is what driving would set, and the host sets it.

public class RCC_CarControllerV3 : UnityEngine.MonoBehaviour
{
    public float speed;
}

public class RCC_Settings
{
    public static RCC_Settings Instance { get; } = new RCC_Settings();

    public bool useSteeringWheelForSteering;
    public bool useAccelerometerForSteering;
}
