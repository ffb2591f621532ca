/*
 * Holds a front-end configuration fixed at one center frequency: ranging mode, input and nominal
 * power, two switch flags and a gain value. An instance is built in one of four ways: empty and
 * then filled by text parsing, from a hashtable of named parameters, by binary serialization, or
 * by copying. ToString writes the base Type= line and then one name=value line per field.
 * ParsePropertyFromString accepts those same names, so IFrontEndSetup.Parse can rebuild the object
 * from that text. Equals and GetHashCode cover the same seven fields.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.PowerRanging
{
    /// <summary>
    /// Represents the front end setup for a setup with a fixed center frequency.
    /// It is used to parameterize the FrontEndSetup property.
    /// </summary>
    [Serializable()]
    public class ExtCFrontEndSetup : IFrontEndSetup, ISerializable, ICloneable
    {
        #region Constructors

        /// <summary>
        /// Constructs a new instance of ExtCFrontEndSetup
        /// </summary>
        public ExtCFrontEndSetup()
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public ExtCFrontEndSetup(ExtCFrontEndSetup other)
        {
            // Every field is a value type or enum, so this field-by-field copy shares no state
            // with other.
            m_RangingMode = other.m_RangingMode;
            m_CenterFrequency = other.m_CenterFrequency;
            m_InputPower = other.m_InputPower;
            m_NominalPower = other.m_NominalPower;
            m_UseExternalSwitchbox = other.m_UseExternalSwitchbox;
            m_ExternalRxPreampOn = other.m_ExternalRxPreampOn;
            m_AutoFeGain = other.m_AutoFeGain;
        }

        /// <summary>
        /// Constructs a new instance of ExtCFrontEndSetup from a hashtable.
        /// </summary>
        /// <param name="parameters">A hashtable keyed on the parameter names</param>
        public ExtCFrontEndSetup(System.Collections.Hashtable parameters)
        {
            // Each entry is unboxed by a direct cast. A missing key yields null and throws
            // NullReferenceException, and a value boxed as another type, such as an int under a
            // double key, throws InvalidCastException.
            this.m_RangingMode = (PowerRangingMode)parameters["RangingMode"];
            this.m_CenterFrequency = (double)parameters["CenterFrequency"];
            // The input power is read from the key PeakPower, not InputPower.
            this.m_InputPower = (double)parameters["PeakPower"];
            this.m_NominalPower = (double)parameters["NominalPower"];
            // The key is spelled UseExternalSwitchBox, with a capital B, unlike the field name.
            this.m_UseExternalSwitchbox = (bool)parameters["UseExternalSwitchBox"];
            this.m_ExternalRxPreampOn = (bool)parameters["ExternalRxPreampOn"];
            this.m_AutoFeGain = (double)parameters["AutoFeGain"];
        }

        /// <summary>
        /// OO Serialization constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public ExtCFrontEndSetup(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the ones GetObjectData writes; a key renamed on only one side
            // makes GetValue throw SerializationException on read.
            this.m_RangingMode = (PowerRangingMode)info.GetValue("ExtCFrontEndSetup+m_RangingMode", typeof(PowerRangingMode));
            this.m_CenterFrequency = (double)info.GetValue("ExtCFrontEndSetup+m_CenterFrequency", typeof(double));
            this.m_InputPower = (double)info.GetValue("ExtCFrontEndSetup+m_InputPower", typeof(double));
            this.m_NominalPower = (double)info.GetValue("ExtCFrontEndSetup+m_NominalPower", typeof(double));
            this.m_UseExternalSwitchbox = (bool)info.GetValue("ExtCFrontEndSetup+m_UseExternalSwitchbox", typeof(bool));
            this.m_ExternalRxPreampOn = (bool)info.GetValue("ExtCFrontEndSetup+m_ExternalRxPreampOn", typeof(bool));
            this.m_AutoFeGain = (double)info.GetValue("ExtCFrontEndSetup+m_AutoFeGain", typeof(double));
        }
        #endregion
        #region properties
        public override PowerRangingMode RangingMode { get { return this.m_RangingMode; } }
        public override double Frequency { get { return this.m_CenterFrequency; } }
        public override double InputPower { get { return this.m_InputPower; } }
        /// <summary>
        /// With a fixed center frequency the range collapses to a point: MinFrequency, Frequency
        /// and MaxFrequency all return m_CenterFrequency, for example 1e9 each.
        /// </summary>
        public override double MinFrequency { get { return this.m_CenterFrequency; } }
        public override double MaxFrequency { get { return this.m_CenterFrequency; } }
        public override double NominalPower { get { return this.m_NominalPower; } }
        /// <summary>
        /// This setup reports no mixer level offset of its own, so the value is a constant 0.
        /// </summary>
        public override double NominalMixerLevelOffset { get { return 0; } }
        #endregion
        #region public
        public override string ToString()
        {
            // base.ToString() supplies the leading Type= line that IFrontEndSetup.Parse needs to
            // choose this class.
            System.Text.StringBuilder sb = new StringBuilder(base.ToString());
            // Names keep the m_ prefix because ParsePropertyFromString matches exactly these
            // strings. Values are formatted in the current culture, and double.Parse reads them
            // back correctly only under a culture with the same number format.
            sb.AppendLine("m_RangingMode=" + RangingMode);
            sb.AppendLine("m_InputPower=" + this.m_InputPower);
            sb.AppendLine("m_CenterFrequency=" + this.m_CenterFrequency);
            sb.AppendLine("m_NominalPower=" + this.m_NominalPower);
            sb.AppendLine("m_UseExternalSwitchbox=" + this.m_UseExternalSwitchbox);
            sb.AppendLine("m_ExternalRxPreampOn=" + this.m_ExternalRxPreampOn);
            sb.AppendLine("m_AutoFeGain=" + this.m_AutoFeGain);
            return sb.ToString();
        }

        /// <summary>
        /// Overrides Equals methods comparing all base class fields
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // setup is null when obj is a different type, but the is check below returns false
            // before setup is read.
            ExtCFrontEndSetup setup = obj as ExtCFrontEndSetup;
            if (obj == null) return false;

            if (!(obj is ExtCFrontEndSetup)) return false;

            // The non-short-circuit & evaluates every comparison, which is harmless because setup
            // is non-null here. Doubles compare exactly, so 1.0 and 1.0000001 count as different.
            return
                (true
                    & (m_RangingMode == setup.m_RangingMode)
                    & (m_InputPower == setup.m_InputPower)
                    & (m_CenterFrequency == setup.m_CenterFrequency)
                    & (m_NominalPower == setup.m_NominalPower)
                    & (m_UseExternalSwitchbox == setup.m_UseExternalSwitchbox)
                    & (m_ExternalRxPreampOn == setup.m_ExternalRxPreampOn)
                    & (m_AutoFeGain == setup.m_AutoFeGain));
        }

        /// <summary>
        /// Overriden mostly for complier issues for use in collections
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // XORs the hashes of the same seven fields that Equals compares, so equal setups get
            // equal codes; the leading 0 does not change the result.
            return
                0 ^ m_RangingMode.GetHashCode()
                    ^ m_InputPower.GetHashCode()
                    ^ m_CenterFrequency.GetHashCode()
                    ^ m_NominalPower.GetHashCode()
                    ^ m_UseExternalSwitchbox.GetHashCode()
                    ^ m_ExternalRxPreampOn.GetHashCode()
                    ^ m_AutoFeGain.GetHashCode();
        }

        /// <summary>
        /// IFrontEndSetup.Parse calls this once per name=value line, including the Type line, whose
        /// name matches no branch and is ignored like any other unknown name. A malformed number or
        /// bool throws FormatException, and an unknown enum name throws ArgumentException.
        /// </summary>
        public override void ParsePropertyFromString(string name, string value)
        {
            if (name == "m_RangingMode")
                m_RangingMode = (PowerRangingMode)Enum.Parse(typeof(PowerRangingMode), value);
            else if (name == "m_InputPower")
                m_InputPower = double.Parse(value);
            else if (name == "m_CenterFrequency")
                m_CenterFrequency = double.Parse(value);
            else if (name == "m_NominalPower")
                m_NominalPower = double.Parse(value);
            else if (name == "m_UseExternalSwitchbox")
                m_UseExternalSwitchbox = Boolean.Parse(value);
            else if (name == "m_ExternalRxPreampOn")
                m_ExternalRxPreampOn = Boolean.Parse(value);
            else if (name == "m_AutoFeGain")
                m_AutoFeGain = double.Parse(value);
        }

        /// <summary>
        /// clone
        /// </summary>
        /// <returns>new shallow copy of this</returns>
        public object Clone()
        {
            // Returns a new instance from the copy constructor, so it stays Equal to this until
            // either one is reparsed.
            return new ExtCFrontEndSetup(this);
        }

        /// <summary>
        /// Implementation of GetObjectData method of ISerializable interface
        /// </summary>
        /// <param name="info">The SerializationInfo object</param>
        /// <param name="context">The StreamingContext object</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The enum is stored boxed and read back by GetValue as a PowerRangingMode.
            info.AddValue("ExtCFrontEndSetup+m_RangingMode", this.m_RangingMode);
            info.AddValue("ExtCFrontEndSetup+m_CenterFrequency", this.m_CenterFrequency);
            info.AddValue("ExtCFrontEndSetup+m_InputPower", this.m_InputPower);
            info.AddValue("ExtCFrontEndSetup+m_NominalPower", this.m_NominalPower);
            info.AddValue("ExtCFrontEndSetup+m_UseExternalSwitchbox", this.m_UseExternalSwitchbox);
            info.AddValue("ExtCFrontEndSetup+m_ExternalRxPreampOn", this.m_ExternalRxPreampOn);
            info.AddValue("ExtCFrontEndSetup+m_AutoFeGain", this.m_AutoFeGain);
        }
        #endregion
        #region private parameters
        /// <summary>
        /// Within the class, only ParsePropertyFromString reassigns these after construction. The
        /// last three have no property and appear only in text, serialization, equality and
        /// hashing.
        /// </summary>
        private PowerRangingMode m_RangingMode;
        private double m_InputPower;
        private double m_CenterFrequency;
        private double m_NominalPower;
        private bool m_UseExternalSwitchbox;
        private bool m_ExternalRxPreampOn;
        private double m_AutoFeGain;
        #endregion
    }

}
