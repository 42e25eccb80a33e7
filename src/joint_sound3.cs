/// <summary>
/// The engine sound's pitch ramp for joint 3, on its own AudioSource (vehiclesound).
/// </summary>
public class joint_sound3 : EngineSound {
}
