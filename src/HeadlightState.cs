/// <summary>
/// The headlight mode that the dashboard's light button cycles: off, low beam, high beam.
/// </summary>
public enum HeadlightState { None, LowBeam, HighBeam }
