/// <summary>
/// The turn signal or hazard lights; the dashboard buttons pass these as ints.
/// </summary>
public enum WarningFlag { None, Left, Right, Both }
