/// <summary>
/// Enumerations for gesture phases and distance units, numbered from zero.
/// </summary>
public enum ContinuousGesturePhase {
	None,
	Started,
	Updated,
	Ended,
}

public enum DistanceUnit {
	Pixels,
	Inches,
	Centimeters,
}
