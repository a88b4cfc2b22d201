using UnityEngine;

/// <summary>
/// Which wheels the motor drives.
/// </summary>
public enum JWheelType { Front, Back, All }
