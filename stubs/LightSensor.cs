// Stand-in for the Windows ambient light sensor API and its device, which don't run here.
// Readings come from LIGHT_SENSOR_LUX, a comma-separated list of lux values (invariant culture):
// each reading takes the first value and leaves the rest, and the last one stays. Unset: no sensor.
using System;
using System.Globalization;

namespace Windows.Devices.Sensors
{
    public class LightSensor
    {
        const string Variable = "LIGHT_SENSOR_LUX";

        public static LightSensor GetDefault() => Environment.GetEnvironmentVariable(Variable) == null ? null : new LightSensor();

        public LightSensorReading GetCurrentReading()
        {
            string[] values = Environment.GetEnvironmentVariable(Variable).Split(new[] { ',' }, 2);
            if (values.Length > 1)
                Environment.SetEnvironmentVariable(Variable, values[1]);
            return new LightSensorReading(float.Parse(values[0], CultureInfo.InvariantCulture));
        }
    }

    public class LightSensorReading
    {
        public LightSensorReading(float illuminanceInLux) { IlluminanceInLux = illuminanceInLux; }

        public float IlluminanceInLux { get; }
    }
}
