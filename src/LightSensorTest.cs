/*
 * Reads the device's default ambient light sensor once per attempt and passes when the lux value,
 * rounded to an integer, lies inside the configured minimum and maximum, both inclusive. The
 * constructor declares the arguments and their defaults, and run copies them into static fields at
 * the start of each attempt. onRetry reads those fields, so it relies on values stored by an
 * earlier run call. A reading outside the range, or a missing sensor, ends the attempt by throwing
 * CDMException, each case with its own code.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Windows.Devices.Sensors;
using CDM;
namespace LightSensorTest
{
    public class LightSensorTest : Diag
    {
        [DllImport("user32.dll")]
        public static extern void SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Set by both run and GetLuxReadingAsString, each of which calls LightSensor.GetDefault
        /// again.
        /// </summary>
        LightSensor _LightSensor;
        /// <summary>
        /// Static, so these values are shared by every instance and hold whatever the most recent
        /// run call read.
        /// </summary>
        static bool autoStart;
        static int maxThreshold;
        static int minThreshold;
        static uint prompt;
        static uint retryPrompt;


        public LightSensorTest() 
            : base("LightSensorTest", 
                   "Tests the Ambient Light Sensor reading when not obstructed and when completely covered.\n" +
                   "If the first reading is higher than the second reading and the\n" +
                   "change is greater than the specified percentage, the test passes.\n" + 
                   "If Ambient Light Sensor's first reading is blocked and less than the second reading, the test fails.\n") 
        {

            declareArgument<bool>("AutoStart", false, "If AutoStart is true, the user will not see the first prompt before the test starts", null, ArgRequirement.Required);
            declareArgument<int>("MaxThreshold", 30000, "The maximum value Lux can be in order to pass",  new ComparableConstraint<int>(ConstraintCompareType.NE, 0), ArgRequirement.Optional);
            declareArgument<int>("MinThreshold", 0, "The minimum value Lux can be in order to pass",  null, ArgRequirement.Optional);
            declareArgument<uint>("Prompt", 23, "The message ID the first prompt will display", null, ArgRequirement.Required);
            declareArgument<uint>("RetryPrompt", 25, "The message ID the first prompt will display", null, ArgRequirement.Required);

        }

        /// <summary>
        /// Assumes a sensor exists: when GetDefault returns null, the next call dereferences null,
        /// so run checks for a sensor before calling this.
        /// </summary>
        public string GetLuxReadingAsString()
        {
            _LightSensor = Windows.Devices.Sensors.LightSensor.GetDefault();
            LightSensorReading luxReading = _LightSensor.GetCurrentReading();
            return String.Format("{0}", luxReading.IlluminanceInLux);
        }

        /// <summary>
        /// Convert.ToInt32 rounds a double to the nearest integer and sends halves to the even
        /// neighbour, so 120.6 becomes 121, 120.5 becomes 120 and 121.5 becomes 122. Parsing and
        /// the earlier formatting both use the current culture, so the text converts back to the
        /// same number.
        /// </summary>
        public int LuxAsInt(string _formattedLuxReading)
        {
            return Convert.ToInt32(Convert.ToDouble(_formattedLuxReading));
        }

        public override DataCollection.AttemptInfo run()
        {
            autoStart = getArgument<bool>("AutoStart");
            maxThreshold = getArgument<int>("MaxThreshold");
            minThreshold = getArgument<int>("MinThreshold");
            prompt = getArgument<uint>("Prompt");
            retryPrompt = getArgument<uint>("RetryPrompt");
            string gotLuxReading = "";
            int luxReadingAsInt = 0;

            _LightSensor = Windows.Devices.Sensors.LightSensor.GetDefault();

            CDMOut.UpdatePercentage(5);
            if (_LightSensor != null)
            {
                CDMOut.UpdatePercentage(10);
                // The opening prompt appears only on the first try and only when AutoStart is
                // false; later tries get the onRetry prompt instead.
                if (autoStart == false && DataCollection.TriesAttempted() == 0)
                {
                    PopWindow.CreateOkPromptWithPicture("Light Sensor Test", prompt, "", "OK", prompt, "");
                    CDMOut.UpdatePercentage(11);
                    Thread.Sleep(100);
                }
                CDMOut.UpdatePercentage(12);
                CDMOut.Debug("Getting Lux Value");
                CDMOut.UpdatePercentage(13);
                gotLuxReading = GetLuxReadingAsString();
                CDMOut.UpdatePercentage(15);
                CDMOut.Debug("Lux Value: " + gotLuxReading);
                CDMOut.UpdatePercentage(16);
                luxReadingAsInt = LuxAsInt(gotLuxReading);
                CDMOut.UpdatePercentage(17);
                // Both bounds count as passing: with the defaults of 0 and 30000, a reading of
                // 30000 passes and 30001 throws the maximum-threshold exception.
                if (luxReadingAsInt <= maxThreshold && luxReadingAsInt >= minThreshold)
                {
                    CDMOut.UpdatePercentage(50);
                    return DataCollection.BasicPassedAttempt;
                }
                else if (luxReadingAsInt > maxThreshold)
                {
                    throw new CDMException(995227u, "The Lux reading was greater than the specified Maximum Threshold.\nMaxThreshold=" + maxThreshold);
                }
                else if (luxReadingAsInt < minThreshold)
                {
                    throw new CDMException(995226u, "The Lux reading was less than the specified Minimum Threshold.\nMinThreshold=" + minThreshold);
                }
                else
                {
                    throw new CDMException(995229u, "Invalid reading");
                }
            }
            else
            {
                throw new CDMException(995228u, "No ambient light sensor detected on this device");
            }
        }

        public override void onTestAborted() { }
        public override void onTestStarted() { }

        public override void onRetry(uint retry_num) 
        {
            // The retry message ID comes from RetryPrompt, while the fifth argument stays the
            // first prompt's ID, as in run's opening prompt.
            PopWindow.CreateOkPromptWithPicture("Light Sensor Test", retryPrompt, "Make sure to get the sensor in the designated range", "OK", prompt, "");
        }
        public override void onTestFailed(CDMException failure) { }
        public override void onTestPassed() { }
    }
}
