/*
 * Builds the fixed setups the tests compare against, each configured in a different way: ExtC from
 * a parameter Hashtable, Manual and Modular through their Set methods, and Attenuation by parsing
 * text and then setting properties. Each call returns a new instance, so tests may change the
 * result freely.
 */
using System.Collections;
using Agilent.SAPhysics.PowerRanging;

namespace SAPhysics.Tests
{
    /// <summary>
    /// Setups configured through their own methods and properties (job 4).
    /// </summary>
    internal static class Setups
    {
        public static ExtCFrontEndSetup ExtC()
        {
            // The ExtC constructor reads these keys; the tests check only how RangingMode,
            // CenterFrequency, PeakPower and NominalPower land in its properties.
            Hashtable parameters = new Hashtable();
            parameters["RangingMode"] = PowerRangingMode.WcdmaAclr;
            parameters["CenterFrequency"] = 2.14e9;
            parameters["PeakPower"] = -5.5;
            parameters["NominalPower"] = -12.25;
            parameters["UseExternalSwitchBox"] = true;
            parameters["ExternalRxPreampOn"] = true;
            parameters["AutoFeGain"] = 3.5;
            return new ExtCFrontEndSetup(parameters);
        }

        public static ManualFrontEndSetup Manual()
        {
            ManualFrontEndSetup setup = new ManualFrontEndSetup();
            setup.SetFrequency(1e9);
            setup.SetInputPower(-10.5);
            setup.SetMaxFrequency(1.1e9);
            setup.SetMinFrequency(0.9e9);
            setup.SetMixerLevelOffset(2);
            setup.SetNominalMixerLevelOffset(3);
            setup.SetNominalPower(-20);
            setup.SetFrontEndGain(12.5);
            setup.SetRangingMode(PowerRangingMode.Manual);
            return setup;
        }

        /// <summary>
        /// By C# params rules, Modular() passes an empty array and Modular(null) passes a null
        /// array, which the tests treat as distinct inputs.
        /// </summary>
        public static ModularFrontEndSetup Modular(params string[] extAmpCorIDs)
        {
            ModularFrontEndSetup setup = new ModularFrontEndSetup();
            setup.SetFrequency(3e9);
            setup.SetInputPower(-7);
            setup.SetMaxFrequency(3.5e9);
            setup.SetMinFrequency(2.5e9);
            setup.SetMixerLevelOffset(-1.5);
            setup.SetNominalMixerLevelOffset(4);
            setup.SetNominalPower(-15);
            setup.SetPeakToAveragePowerRatio(9.5);
            setup.SetRangingMode(PowerRangingMode.MixerPowerTarget);
            setup.SetExternalAtten(6);
            setup.SetExtAmpCorIDs(extAmpCorIDs);
            return setup;
        }

        public static AttenuationFrontEndSetup Attenuation()
        {
            // The lines are written with '\n' and converted to Environment.NewLine, the line
            // ending ToString is shown to write.
            AttenuationFrontEndSetup setup = (AttenuationFrontEndSetup)IFrontEndSetup.Parse((
                "Type=Agilent.SAPhysics.PowerRanging.AttenuationFrontEndSetup\nFrequency=5e8\nInputPower=-3\n"
                + "MaxFrequency=6e8\nMinFrequency=4e8\nMixerLevelOffset=1\nNominalMixerLevelOffset=2\n"
                + "NominalPower=-30\nRangingMode=NoiseFloor").Replace("\n", System.Environment.NewLine));
            // Set after parsing because, as the text test shows, the text form does not carry
            // these values.
            setup.ElecAttenuationValue = 4;
            setup.MechaAttenuationValue = 10;
            setup.SecondInputAttenuationValue = 15;
            return setup;
        }
    }
}
