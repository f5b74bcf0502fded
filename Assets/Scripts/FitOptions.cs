/// <summary>
/// An enum with two values, Width and Height, numbered 0 and 1.
/// </summary>
public enum FitOptions { Width, Height }
