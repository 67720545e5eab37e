using System;
using System.Collections.Generic;

/// <summary>
/// A gate: it blocks the road until it is broken. Its guards ride on it (ICarry); attacks on a
/// guard go at the gate, and when it breaks (OnCrash) the guards get off and fight.
/// </summary>
public class LogicBarrier : LogicUnit, IBarrier, ICarry
{
	public event Action OnCrash;

	public string barrierID { get; set; }

	private List<CarrySeat> seats = new List<CarrySeat>();
	private List<ITarget> passengers = new List<ITarget>();

	protected override void Awake()
	{
		base.Awake();
		DeadListener += crash;
	}

	private void crash()
	{
		if (OnCrash != null)
			OnCrash();
		passengers.Clear();
	}

	public override void destroy()
	{
		UnitSpawner.Destroy((IBarrier)this);
	}

	public override float getBodyWidth()
	{
		return Values.length(BattleConfig.GateBodyWidth);
	}

	public ITarget getVehicle()
	{
		return this;
	}

	public List<ITarget> getCarriedTarget()
	{
		return passengers;
	}

	public List<CarrySeat> getSeats()
	{
		return seats;
	}

	public CarrySeat takeSeat()
	{
		CarrySeat seat = new CarrySeat();
		seat.seat = transform;
		seat.taken = true;
		seats.Add(seat);
		return seat;
	}

}
