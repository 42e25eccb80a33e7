/// <summary>
/// The engine sound's pitch ramp for joint 2, on its own AudioSource (vehiclesound).
/// </summary>
public class joint_sound2 : EngineSound {
}
