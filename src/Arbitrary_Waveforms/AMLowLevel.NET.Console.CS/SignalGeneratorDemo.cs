/*
 * Initializes a signal generator session through its interop driver, configures channel 1 for a
 * sine carrier with internal sinusoidal amplitude modulation, enables the output, then drains the
 * instrument error queue. Exceptions are printed, and the session is closed afterward if
 * initialization succeeded.
 */
using System;

namespace AMLowLevel
{
    class SignalGeneratorDemo
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Created outside the try so the cleanup check after the catch can still reach it.
            Agilent.Agilent81150.Interop.Agilent81150Class Gen = new Agilent.Agilent81150.Interop.Agilent81150Class();
            try
            {
                Agilent.Agilent81150.Interop.IAgilent81150Channel Channel_1;

                Console.WriteLine("Identifier: " + Gen.Identity.Identifier);
                Gen.Initialize("GPIB1::13::INSTR", false, false, "simulate=true");
                Console.WriteLine("InstrumentModel:  " + Gen.Identity.InstrumentModel);
                Console.WriteLine("FirmwareRevision: " + Gen.Identity.InstrumentFirmwareRevision);
                Channel_1 = Gen.Channels["Channel1"];
                Channel_1.Output.Load = 50;
                Channel_1.Output.Function = Agilent.Agilent81150.Interop.Agilent81150OutputFunctionEnum.Agilent81150OutputFunctionSinusoid;
                Channel_1.Output.Frequency = 5000;
                Channel_1.Output.Voltage.Amplitude = 5.0;
                Channel_1.AM.InternalFunction = Agilent.Agilent81150.Interop.Agilent81150AMInternalFunctionEnum.Agilent81150AMInternalFunctionSinusoid;
                Channel_1.AM.InternalFrequency = 200;
                Channel_1.AM.Depth = 80;
                // Modulation is switched on before the output is enabled.
                Channel_1.AM.Enabled = true;
                Channel_1.Output.Enabled = true;
                // A nonzero seed makes the loop query at least once; each query reports one error
                // until the code returns 0.
                int ErrVal = 999;
                String Error_Value = "";
                Console.WriteLine();
                while (ErrVal != 0)
                {
                    Gen.Utility.ErrorQuery(ref ErrVal, ref Error_Value);
                    Console.WriteLine("ErrorQuery: {0}, {1}", ErrVal, Error_Value);
                }

            }
            catch (Exception err)
            {
                Console.WriteLine("\nException Error:\n  " + err.Message);
            }
            // Runs after success or a caught exception; Close is skipped when Initialize never
            // completed.
            if (Gen.Initialized)
            {
                Gen.Close();
            }
            Console.Write( "\nPress Enter to Exit ");
            Console.ReadLine();
        }
    }
}
