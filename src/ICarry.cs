/*
 * Carrier with a vehicle target, carried targets, seats, takeSeat and a crash event.
 */
using System;
using System.Collections.Generic;

public interface ICarry
{
	event Action OnCrash;

	ITarget getVehicle();

	List<ITarget> getCarriedTarget();

	List<CarrySeat> getSeats();

	CarrySeat takeSeat();
}
