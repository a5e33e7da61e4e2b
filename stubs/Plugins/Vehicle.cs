// Replacement for the vehicle package: CarControl holds a car's inputs and CarMain sets them, kept in
// their ranges; CamSmoothFollow has its target. No physics is rebuilt: a car's Rigidbody.velocity is
// what the host sets.
using System;
using UnityEngine;

public class CarControl : MonoBehaviour
{
	public float steer, motor, brake;
	public int gear = 1;
}

public static class CarMain
{
	public static void SendInputSteer(CarControl car, float steer) { car.steer = Math.Clamp(steer, -1, 1); }
	public static void SendInputMotor(CarControl car, float motor) { car.motor = Math.Clamp(motor, 0, 1); }
	public static void SendInputBrake(CarControl car, float brake) { car.brake = Math.Clamp(brake, 0, 1); }
	public static void SendInputGear(CarControl car, int gear) { car.gear = gear < 0 ? -1 : 1; }

	public static void StopCar(CarControl car)
	{
		car.motor = 0;
		car.brake = 1;
	}
}

public class CamSmoothFollow : MonoBehaviour
{
	public Transform target;
}
