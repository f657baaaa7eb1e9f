// Stand-in for the CDM diagnostics host's library, which can't be had here: only the members that
// the diag calls, plus setArgument for the host's part in Host.cs.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace CDM
{
    public enum ArgRequirement { Required, Optional }

    public enum ConstraintCompareType { NE }

    public class ComparableConstraint<T> where T : IComparable<T>
    {
        readonly ConstraintCompareType compareType;
        readonly T operand;

        public ComparableConstraint(ConstraintCompareType compareType, T operand)
        {
            this.compareType = compareType;
            this.operand = operand;
        }

        public bool Allows(T value) => compareType != ConstraintCompareType.NE || value.CompareTo(operand) != 0;

        public override string ToString() => compareType + " " + operand;
    }

    public class CDMException : Exception
    {
        public CDMException(uint code, string message) : base(message) { Code = code; }

        public uint Code { get; }
    }

    public static class DataCollection
    {
        public class AttemptInfo { }

        public static readonly AttemptInfo BasicPassedAttempt = new AttemptInfo();

        internal static int triesAttempted;

        public static int TriesAttempted() => triesAttempted;
    }

    public static class CDMOut
    {
        public static void UpdatePercentage(int percent) => Console.WriteLine("Progress: " + percent + "%");

        public static void Debug(string message) => Console.WriteLine("Debug: " + message);
    }

    public static class PopWindow
    {
        // Writes the prompt and returns as if the operator pressed the button: no window, no wait.
        public static void CreateOkPromptWithPicture(string title, uint messageId, string text, string buttonText, uint pictureId, string picturePath)
        {
            Console.WriteLine("Prompt: " + title + " | message " + messageId + " | " + text + " | picture " + pictureId + " | [" + buttonText + "]");
        }
    }

    public abstract class Diag
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, Func<string, object>> parsers = new Dictionary<string, Func<string, object>>();

        protected Diag(string name, string description) { }

        protected void declareArgument<T>(string name, T defaultValue, string description, ComparableConstraint<T> constraint, ArgRequirement requirement)
            where T : IComparable<T>
        {
            values[name] = defaultValue;
            parsers[name] = text =>
            {
                T value = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                if (constraint != null && !constraint.Allows(value))
                    throw new ArgumentException(name + "=" + text + " is refused: " + name + " must be " + constraint);
                return value;
            };
        }

        protected T getArgument<T>(string name) => (T)values[name];

        // The host's part: sets a declared argument from text, converted to its declared type.
        public void setArgument(string name, string text)
        {
            values[name] = parsers[name](text);
        }

        public abstract DataCollection.AttemptInfo run();
        public abstract void onTestAborted();
        public abstract void onTestStarted();
        public abstract void onRetry(uint retry_num);
        public abstract void onTestFailed(CDMException failure);
        public abstract void onTestPassed();
    }
}
