/*
 * Parses a front end setup from the first command-line argument or from all of standard input,
 * then prints its properties and its string form and returns 0, or prints the parse error and
 * returns 1.
 */
using System;
using Agilent.SAPhysics.PowerRanging;

namespace FrontEndSetupExample
{
    /// <summary>
    /// Reads a front end setup's text from the first argument (else from standard input),
    /// parses it and prints the setup.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // Only the first argument is used; with none, this blocks until standard input ends.
            string text = args.Length > 0 ? args[0] : Console.In.ReadToEnd();
            IFrontEndSetup setup;
            try
            {
                // Only ArgumentException is caught, so any other exception from Parse escapes
                // Main.
                setup = IFrontEndSetup.Parse(text);
            }
            catch (ArgumentException e)
            {
                // The error goes to standard output, not standard error.
                Console.WriteLine(e.Message);
                return 1;
            }
            Console.WriteLine("Type: " + setup.Type);
            Console.WriteLine("RangingMode: " + setup.RangingMode);
            Console.WriteLine("Frequency: " + setup.Frequency);
            Console.WriteLine("MinFrequency: " + setup.MinFrequency);
            Console.WriteLine("MaxFrequency: " + setup.MaxFrequency);
            Console.WriteLine("InputPower: " + setup.InputPower);
            Console.WriteLine("NominalPower: " + setup.NominalPower);
            Console.WriteLine("NominalMixerLevelOffset: " + setup.NominalMixerLevelOffset);
            // Write adds no newline, so the output ends with whatever line ending ToString
            // supplies.
            Console.Write(setup.ToString());
            return 0;
        }
    }
}
