using UnityEngine;

/// <summary>A seat of a vehicle (ICarry): where a passenger rides, and whether one took it.</summary>
public class CarrySeat
{
	public Transform seat;
	public bool taken;
}
