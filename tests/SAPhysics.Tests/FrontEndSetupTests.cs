/*
 * Tests the front-end setup classes in three forms: the Type-tagged text that ToString writes and
 * IFrontEndSetup.Parse reads, the GetObjectData entries read back by each class's serialization
 * constructor, and the Hashtable read by the ExtC constructor. It also checks Clone, Equals and
 * GetHashCode. Inputs come from the Setups helpers, so expected values such as 3e9 or 9.5 are set
 * there. The serialization tests share two helpers: Write captures a setup's entries, dropping any
 * named ones, and Read passes them to that constructor.
 */
using System;
using System.Runtime.Serialization;
using Agilent.SAPhysics.PowerRanging;
using Xunit;

namespace SAPhysics.Tests
{
    public class FrontEndSetupTests
    {
        #region text form (job 1)

        [Fact]
        public void ParseOfToStringGivesAnEqualSetup()
        {
            IFrontEndSetup[] setups = { Setups.ExtC(), Setups.Manual(), Setups.Modular("EAC1", "EAC2") };
            foreach (IFrontEndSetup setup in setups)
            {
                // The text must open with "Type=" and the full class name, which Parse uses to
                // pick the class to build.
                Assert.StartsWith("Type=" + setup.GetType().FullName, setup.ToString());
                Assert.Equal(setup, IFrontEndSetup.Parse(setup.ToString()));
            }
        }

        [Fact]
        public void ModularEmptyExtAmpCorIDsReadBackAsNull()
        {
            // Modular() passes an empty array, yet the text round trip gives null and equals
            // Modular(null), so text does not tell an empty ID list from none.
            ModularFrontEndSetup parsed = (ModularFrontEndSetup)IFrontEndSetup.Parse(Setups.Modular().ToString());

            Assert.Null(parsed.ExtAmpCorIDs);
            Assert.Equal(Setups.Modular(null), parsed);
        }

        [Fact]
        public void ParseReadsTheAbbreviatedForm()
        {
            // The abbreviated form uses '&' for '=', '|' between entries and '%' between list
            // items, so "A%B" reads as two IDs.
            ModularFrontEndSetup parsed = (ModularFrontEndSetup)IFrontEndSetup.Parse(
                "Type&Agilent.SAPhysics.PowerRanging.ModularFrontEndSetup|Frequency&3000000000|RangingMode&WcdmaAclr|ExtAmpCorIDs&A%B");

            Assert.Equal(3e9, parsed.Frequency);
            Assert.Equal(PowerRangingMode.WcdmaAclr, parsed.RangingMode);
            Assert.Equal(new[] { "A", "B" }, parsed.ExtAmpCorIDs);
        }

        [Fact]
        public void AttenuationWritesItsTypeAndIsFilledByParse()
        {
            AttenuationFrontEndSetup setup = Setups.Attenuation();

            // Although Frequency and the other fields were parsed in, ToString writes only the
            // Type line, ending in Environment.NewLine.
            Assert.Equal("Type=Agilent.SAPhysics.PowerRanging.AttenuationFrontEndSetup" + Environment.NewLine, setup.ToString());
            Assert.Equal(5e8, setup.Frequency);
            Assert.Equal(-30, setup.NominalPower);
            Assert.Equal(PowerRangingMode.NoiseFloor, setup.RangingMode);
        }

        [Fact]
        public void ParseErrorPaths()
        {
            // A missing Type throws ArgumentException with the input under Data["String"], an
            // unknown class name also throws, but an empty string yields null.
            ArgumentException noType = Assert.Throws<ArgumentException>(() => IFrontEndSetup.Parse("Frequency=1"));
            Assert.Equal("Frequency=1", noType.Data["String"]);
            Assert.Throws<ArgumentException>(() => IFrontEndSetup.Parse("Type=Agilent.SAPhysics.PowerRanging.Unknown"));
            Assert.Null(IFrontEndSetup.Parse(""));
        }

        #endregion

        #region OO serialization (job 2)

        /// <summary>
        /// Copies every entry except those named in without into a fresh SerializationInfo,
        /// imitating data written before those entries existed; names take the form "Class+Field".
        /// </summary>
        private static SerializationInfo Write(IFrontEndSetup setup, params string[] without)
        {
            SerializationInfo all = new SerializationInfo(setup.GetType(), new FormatterConverter());
            setup.GetObjectData(all, new StreamingContext());
            SerializationInfo info = new SerializationInfo(setup.GetType(), new FormatterConverter());
            foreach (SerializationEntry entry in all)
                if (Array.IndexOf(without, entry.Name) < 0)
                    info.AddValue(entry.Name, entry.Value, entry.ObjectType);
            return info;
        }

        private static T Read<T>(SerializationInfo info)
        {
            // Activator.CreateInstance with arguments binds only public constructors, so each
            // setup's (SerializationInfo, StreamingContext) constructor must be public.
            return (T)Activator.CreateInstance(typeof(T), info, new StreamingContext());
        }

        [Fact]
        public void SerializationConstructorReadsWhatGetObjectDataWrites()
        {
            Assert.Equal(Setups.ExtC(), Read<ExtCFrontEndSetup>(Write(Setups.ExtC())));
            Assert.Equal(Setups.Manual(), Read<ManualFrontEndSetup>(Write(Setups.Manual())));
            Assert.Equal(Setups.Modular("EAC1"), Read<ModularFrontEndSetup>(Write(Setups.Modular("EAC1"))));

            // The three attenuation values set in Setups.Attenuation (4, 10, 15) are also checked
            // one by one.
            AttenuationFrontEndSetup attenuation = Read<AttenuationFrontEndSetup>(Write(Setups.Attenuation()));
            Assert.Equal(Setups.Attenuation(), attenuation);
            Assert.Equal(4, attenuation.ElecAttenuationValue);
            Assert.Equal(10, attenuation.MechaAttenuationValue);
            Assert.Equal(15, attenuation.SecondInputAttenuationValue);
        }

        [Fact]
        public void OlderDataReadsWithDefaults()
        {
            // With ExternalAtten and ExtAmpCorIDs absent, they read as 0 and null, while entries
            // still present, such as the 9.5 ratio, read normally.
            ModularFrontEndSetup modular = Read<ModularFrontEndSetup>(Write(Setups.Modular("EAC1"),
                "ModularFrontEndSetup+ExternalAtten", "ModularFrontEndSetup+ExtAmpCorIDs"));
            Assert.Equal(0, modular.ExternalAtten);
            Assert.Null(modular.ExtAmpCorIDs);
            Assert.Equal(9.5, modular.PeakToAveragePowerRatio);

            // A missing SecondInputAttenuationValue reads as 20 rather than the 15 written, while
            // MechaAttenuationValue keeps its 10.
            AttenuationFrontEndSetup attenuation = Read<AttenuationFrontEndSetup>(Write(Setups.Attenuation(),
                "AttenuationFrontEndSetup+SecondInputAttenuationValue"));
            Assert.Equal(20, attenuation.SecondInputAttenuationValue);
            Assert.Equal(10, attenuation.MechaAttenuationValue);
        }

        #endregion

        #region parameter table (job 3)

        [Fact]
        public void ExtCFromParameterTable()
        {
            // From the table, CenterFrequency 2.14e9 fills Frequency, MinFrequency and
            // MaxFrequency, PeakPower -5.5 becomes InputPower, and NominalPower -12.25 passes
            // through.
            ExtCFrontEndSetup setup = Setups.ExtC();

            Assert.Equal(PowerRangingMode.WcdmaAclr, setup.RangingMode);
            Assert.Equal(2.14e9, setup.Frequency);
            Assert.Equal(2.14e9, setup.MinFrequency);
            Assert.Equal(2.14e9, setup.MaxFrequency);
            Assert.Equal(-5.5, setup.InputPower);
            Assert.Equal(-12.25, setup.NominalPower);
        }

        #endregion

        #region copy and compare (job 5)

        [Fact]
        public void CloneIsEqualWithTheSameHashCode()
        {
            // Each clone must be a distinct object, equal and with the same hash code.
            ICloneable[] setups = { Setups.ExtC(), Setups.Manual(), Setups.Modular("EAC1"), Setups.Attenuation() };
            foreach (ICloneable setup in setups)
            {
                object clone = setup.Clone();
                Assert.NotSame(setup, clone);
                Assert.Equal(setup, clone);
                Assert.Equal(setup.GetHashCode(), clone.GetHashCode());
            }

            // Changing the clone's IDs to "EAC2" must leave the original equal to a fresh
            // Modular("EAC1"), so the two must not share the ID array.
            ModularFrontEndSetup modular = Setups.Modular("EAC1");
            ((ModularFrontEndSetup)modular.Clone()).ParsePropertyFromString("ExtAmpCorIDs", "EAC2");
            Assert.Equal(Setups.Modular("EAC1"), modular);
        }

        [Fact]
        public void EqualsIsFalseForAnotherClassOrAChangedField()
        {
            // Setups of different classes are unequal, and so is one changed field: FrontEndGain
            // 12.5 to 0, or ExternalAtten 6 to 0.
            Assert.False(Setups.Manual().Equals(Setups.Modular()));
            Assert.False(Setups.ExtC().Equals(Setups.Attenuation()));

            ManualFrontEndSetup manual = Setups.Manual();
            manual.SetFrontEndGain(0);
            Assert.NotEqual(Setups.Manual(), manual);

            ModularFrontEndSetup modular = Setups.Modular();
            modular.SetExternalAtten(0);
            Assert.NotEqual(Setups.Modular(), modular);
        }

        [Fact]
        public void ModularComparesExtAmpCorIDs()
        {
            // Null against a list is unequal either way round, as are lists of different length or
            // with one differing item; same items in order are equal.
            Assert.NotEqual(Setups.Modular(null), Setups.Modular("A"));
            Assert.NotEqual(Setups.Modular("A"), Setups.Modular(null));
            Assert.NotEqual(Setups.Modular("A"), Setups.Modular("A", "B"));
            Assert.NotEqual(Setups.Modular("A", "B"), Setups.Modular("A", "C"));
            Assert.Equal(Setups.Modular("A", "B"), Setups.Modular("A", "B"));
        }

        #endregion
    }
}
