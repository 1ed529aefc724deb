// Stand-in for Xam.Plugin.DeviceMotion (motion sensors; the app reads the compass): there is no
// sensor here, so no reading ever arrives.
using System;
using DeviceMotion.Plugin.Abstractions;

namespace DeviceMotion.Plugin
{
	public static class CrossDeviceMotion
	{
		public static IDeviceMotion Current { get; } = new DeviceMotionImplementation();
	}

	public class DeviceMotionImplementation : IDeviceMotion
	{
		public event SensorValueChangedEventHandler SensorValueChanged;

		/// <summary>
		/// Starts no sensor, so SensorValueChanged is never raised; the plugin would start raising
		/// readings of that sensor at the given delay.
		/// </summary>
		public void Start(MotionSensorType sensorType, MotionSensorDelay interval = MotionSensorDelay.Default)
		{
		}

		public void Stop(MotionSensorType sensorType)
		{
		}
	}
}

namespace DeviceMotion.Plugin.Abstractions
{
	public interface IDeviceMotion
	{
		event SensorValueChangedEventHandler SensorValueChanged;
		void Start(MotionSensorType sensorType, MotionSensorDelay interval = MotionSensorDelay.Default);
		void Stop(MotionSensorType sensorType);
	}

	public delegate void SensorValueChangedEventHandler(object sender, SensorValueChangedEventArgs e);

	public enum MotionSensorType
	{
		Compass
	}

	public enum MotionSensorDelay
	{
		Fastest,
		Default
	}

	public enum MotionSensorValueType
	{
		Single
	}

	public class MotionValue
	{
		public double? Value { get; set; }
	}

	public class SensorValueChangedEventArgs : EventArgs
	{
		public MotionSensorType SensorType { get; set; }
		public MotionSensorValueType ValueType { get; set; }
		public MotionValue Value { get; set; }
	}
}
