// Stand-in for Agilent's IVI-COM 81150 driver (Agilent.Agilent81150.Interop) and a simulated 81150A:
// no instrument is reached; settings are only kept, and the error queue is always empty.
using System;
using System.Collections.Generic;

namespace Agilent.Agilent81150.Interop
{
    /// <summary>
    /// Mimics the driver's object tree: two named channels hold output and AM settings as plain
    /// fields.
    /// </summary>
    public enum Agilent81150OutputFunctionEnum { Agilent81150OutputFunctionSinusoid }
    public enum Agilent81150AMInternalFunctionEnum { Agilent81150AMInternalFunctionSinusoid }

    public class Agilent81150Class
    {
        public Identity Identity = new Identity();
        public Utility Utility = new Utility();
        public Dictionary<string, IAgilent81150Channel> Channels = new Dictionary<string, IAgilent81150Channel> { { "Channel1", new Channel() }, { "Channel2", new Channel() } };
        public bool Initialized;

        public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
        {
            // Unlike the real driver, this stub never opens a session and throws unless
            // simulate=true appears, in any case.
            if (!OptionString.ToLower().Contains("simulate=true"))
                throw new Exception("No instrument can be reached at " + ResourceName);
            Initialized = true;
        }

        public void Close() { Initialized = false; }
    }

    public class Identity
    {
        public string Identifier = "Agilent81150", InstrumentModel = "81150A", InstrumentFirmwareRevision = "Simulated";
    }

    public class Utility
    {
        public void ErrorQuery(ref int ErrorCode, ref string ErrorMessage) { ErrorCode = 0; ErrorMessage = "No error"; }
    }

    public interface IAgilent81150Channel
    {
        Output Output { get; }
        AM AM { get; }
    }

    class Channel : IAgilent81150Channel
    {
        public Output Output { get; } = new Output();
        public AM AM { get; } = new AM();
    }

    public class Output
    {
        public double Load, Frequency;
        public Agilent81150OutputFunctionEnum Function;
        public Voltage Voltage = new Voltage();
        public bool Enabled;
    }

    public class Voltage { public double Amplitude; }

    public class AM
    {
        public Agilent81150AMInternalFunctionEnum InternalFunction;
        public double InternalFrequency, Depth;
        public bool Enabled;
    }
}
