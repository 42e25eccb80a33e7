/// <summary>
/// The engine sound's pitch ramp for joint 1, on its own AudioSource (vehiclesound).
/// </summary>
public class joint_sound1 : EngineSound {
}
