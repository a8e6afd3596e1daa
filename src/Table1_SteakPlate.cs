using UnityEngine;

/// <summary>
/// A table 1 plate that also takes the steak.
/// </summary>
public class Table1_SteakPlate : Table1_Plate
{
}
