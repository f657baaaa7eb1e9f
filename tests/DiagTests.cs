/*
 * Drives the LightSensorTest diag through Host.Run with lux readings fed via LIGHT_SENSOR_LUX,
 * capturing the console to check the prompts the PopWindow stub writes. Tests check failure codes,
 * prompt order, argument refusal and LuxAsInt rounding.
 */
using System;
using System.IO;
using CDM;
using Xunit;

namespace LightSensorTest.Tests
{
    // These tests set LIGHT_SENSOR_LUX and read the console, so they stay in one class: xunit runs
    // a class's tests one after another.
    public class DiagTests
    {
        const string Reminder = "Make sure to get the sensor in the designated range";

        // xunit makes a new instance for each test, so each test starts with a new diag.
        readonly LightSensorTest diag = new LightSensorTest();

        (CDMException failure, string output) Run(string lux, int tries, params string[] arguments)
        {
            // A null lux removes the variable, so the sensor stub's GetDefault returns null and
            // the diag sees no sensor.
            Environment.SetEnvironmentVariable("LIGHT_SENSOR_LUX", lux);
            // Arguments go through setArgument's conversion and constraint check before any run,
            // so a refused value throws here, before the console is redirected.
            foreach (string argument in arguments)
                diag.setArgument(argument.Split('=')[0], argument.Split('=')[1]);
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                return (Host.Run(diag, tries), output.ToString());
            }
            finally
            {
                // Restored in finally so a failing run cannot leave later tests writing into this
                // StringWriter.
                Console.SetOut(console);
            }
        }

        [Theory]
        [InlineData("10", 0u)]
        [InlineData("500", 0u)]
        [InlineData("500.6", 995227u)]
        [InlineData("9.4", 995226u)]
        [InlineData(null, 995228u)]
        public void OutcomeFollowsTheInclusiveThresholds(string lux, uint code)
        {
            CDMException failure = Run(lux, 1, "MinThreshold=10", "MaxThreshold=500").failure;

            // A pass gives a null failure, read as code 0, which is why the passing rows expect 0.
            Assert.Equal(code, failure?.Code ?? 0u);
        }

        [Fact]
        public void FirstPromptOnceThenRetryPromptUntilAGoodReadingPasses()
        {
            // The two readings above 500 fail the first and second tries and 120 passes the third,
            // giving three prompts: the first with message 7, the retries with message 8 and the
            // reminder.
            var (failure, output) = Run("35000,20000,120", 3, "MaxThreshold=500", "Prompt=7", "RetryPrompt=8");

            Assert.Null(failure);
            string[] prompts = Array.FindAll(output.Split('\n'), line => line.StartsWith("Prompt:"));
            Assert.Equal(3, prompts.Length);
            Assert.Contains("message 7 ", prompts[0]);
            Assert.Contains("message 8 | " + Reminder, prompts[1]);
            Assert.Contains("message 8 | " + Reminder, prompts[2]);
        }

        [Fact]
        public void AutoStartSkipsTheFirstPrompt()
        {
            var (failure, output) = Run("120", 1, "AutoStart=true");

            Assert.Null(failure);
            Assert.DoesNotContain("Prompt:", output);
        }

        [Fact]
        public void ArgumentSetByTheHostIsUsedAndZeroThresholdIsRefused()
        {
            Assert.Null(Run("120", 1).failure);
            Assert.Equal(995227u, Run("120", 1, "MaxThreshold=100").failure.Code);
            var refused = Assert.Throws<ArgumentException>(() => Run("120", 1, "MaxThreshold=0"));
            Assert.Contains("MaxThreshold", refused.Message);
        }

        [Theory]
        [InlineData("12.5", 12)]
        [InlineData("13.5", 14)]
        [InlineData("12.6", 13)]
        public void LuxAsIntRoundsHalvesToEven(string lux, int expected)
        {
            Assert.Equal(expected, diag.LuxAsInt(lux));
        }
    }
}
