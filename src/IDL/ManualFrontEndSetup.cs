using System;
using System.Text;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.PowerRanging
{
	/// <summary>
	/// Subclass of IFrontEndSetup for setups consisting of external equipment, where the Front End Gain is given.
	/// </summary>
    [Serializable()]
    public class ManualFrontEndSetup : IFrontEndSetup, ISerializable, ICloneable
	{
		#region Constructors

        /// <summary>
        /// Fields start at 0 and at the default ranging mode. Parse creates the object this way and
        /// then fills it through ParsePropertyFromString.
        /// </summary>
        public ManualFrontEndSetup()
		{
		}

        /// <summary>
        /// OO Serialization constructor
        /// </summary>
        /// <param name="info">The serailized info</param>
        /// <param name="context">The streaming context</param>
        public ManualFrontEndSetup(SerializationInfo info, StreamingContext context)
        {
            // Keys must match those written in GetObjectData. All nine are required, and a missing
            // one throws SerializationException.
            this.m_Frequency = info.GetDouble("ManualFrontEndSetup+Frequency");
            this.m_InputPower = info.GetDouble("ManualFrontEndSetup+InputPower");
            this.m_MaxFrequency = info.GetDouble("ManualFrontEndSetup+MaxFrequency");
            this.m_MinFrequency = info.GetDouble("ManualFrontEndSetup+MinFrequency");
            this.m_MixerLevelOffset = info.GetDouble("ManualFrontEndSetup+MixerLevelOffset");
            this.m_NominalMixerLevelOffset = info.GetDouble("ManualFrontEndSetup+NominalMixerLevelOffset");
            this.m_NominalPower = info.GetDouble("ManualFrontEndSetup+NominalPower");
            this.m_FrontEndGain = info.GetDouble("ManualFrontEndSetup+FrontEndGain");
            this.m_RangingMode = (PowerRangingMode)info.GetValue("ManualFrontEndSetup+RangingMode", typeof(PowerRangingMode));
        }
		#endregion

		#region properties public
		/// <summary>
		/// Overrides abstract base class property Frequency.
		/// </summary>
		public override double Frequency { get { return this.m_Frequency; } }
		/// <summary>
		/// Overrides abstract base class property InputPower.
		/// </summary>
		public override double InputPower { get { return this.m_InputPower; } }
		public override double MaxFrequency { get { return this.m_MaxFrequency; } }
		public override double MinFrequency { get { return this.m_MinFrequency; } }
		public double MixerLevelOffset { get { return this.m_MixerLevelOffset; } }
		/// <summary>
		/// Overrides abstract base class property NominalMixerLevelOffset;.
		/// </summary>
		public override double NominalMixerLevelOffset { get { return this.m_NominalMixerLevelOffset; } }
		/// <summary>
		/// Overrides abstract base class property NominalPower.
		/// </summary>
		public override double NominalPower { get { return this.m_NominalPower; } }
		public double FrontEndGain { get { return this.m_FrontEndGain; } }
		public override PowerRangingMode RangingMode { get { return this.m_RangingMode; } }
		#endregion
		#region public
		/// <summary>
		/// clone
		/// </summary>
		/// <returns>new shallow copy of this</returns>
		public object Clone()
		{
			// All fields are value types, so a memberwise copy shares nothing with the original.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Overrides equals
		/// </summary>
		/// <param name="obj">other</param>
		/// <returns>comparison</returns>
        public override bool Equals(object obj)
		{
			ManualFrontEndSetup ifes = obj as ManualFrontEndSetup;
			// Compares the same nine values that GetHashCode combines, so equal setups hash equal.
			// Doubles compare exactly, so a NaN field makes a setup unequal even to itself.
			return (ifes != null
                   && this.Frequency == ifes.Frequency
                   && this.InputPower == ifes.InputPower
                   && this.MaxFrequency == ifes.MaxFrequency
                   && this.MinFrequency == ifes.MinFrequency
                   && this.MixerLevelOffset == ifes.MixerLevelOffset
                   && this.NominalMixerLevelOffset == ifes.NominalMixerLevelOffset
                   && this.NominalPower == ifes.NominalPower
                   && this.FrontEndGain == ifes.FrontEndGain
                   && this.RangingMode == ifes.RangingMode
				);
		}
		
        public override int GetHashCode()
		{
			// XOR of the same nine values. A field added to Equals must be added here too.
			return this.Frequency.GetHashCode()
			       ^ this.InputPower.GetHashCode()
			       ^ this.MaxFrequency.GetHashCode()
			       ^ this.MinFrequency.GetHashCode()
			       ^ this.MixerLevelOffset.GetHashCode()
			       ^ this.NominalMixerLevelOffset.GetHashCode()
			       ^ this.NominalPower.GetHashCode()
			       ^ this.FrontEndGain.GetHashCode()
			       ^ this.RangingMode.GetHashCode();
		}
		
		/// <summary>
		/// Implementation of GetObjectData method of ISerializable interface
		/// </summary>
		/// <param name="info">The SerializationInfo object</param>
		/// <param name="context">The StreamingContext object</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Written through the properties. The key strings are the stored format and must stay
			// in step with the serialization constructor.
			info.AddValue("ManualFrontEndSetup+Frequency", this.Frequency);
			info.AddValue("ManualFrontEndSetup+InputPower", this.InputPower);
			info.AddValue("ManualFrontEndSetup+MaxFrequency", this.MaxFrequency);
			info.AddValue("ManualFrontEndSetup+MinFrequency", this.MinFrequency);
			info.AddValue("ManualFrontEndSetup+MixerLevelOffset", this.MixerLevelOffset);
			info.AddValue("ManualFrontEndSetup+NominalMixerLevelOffset", this.NominalMixerLevelOffset);
			info.AddValue("ManualFrontEndSetup+NominalPower", this.NominalPower);
			info.AddValue("ManualFrontEndSetup+FrontEndGain", this.FrontEndGain);
			info.AddValue("ManualFrontEndSetup+RangingMode", this.RangingMode);
		}
        public override void ParsePropertyFromString(string name, string value)
        {
            // Names match the keys ToString writes, without the "m_" prefix that ExtCFrontEndSetup
            // uses. Unknown names such as "Type" are ignored, and an unparsable value throws
            // FormatException.
            if (name == "Frequency")
                this.m_Frequency = double.Parse(value);
            else if (name == "InputPower")
                this.m_InputPower = double.Parse(value);
            else if (name == "MaxFrequency")
                this.m_MaxFrequency = double.Parse(value);
            else if (name == "MinFrequency")
                this.m_MinFrequency = double.Parse(value);
            else if (name == "MixerLevelOffset")
                this.m_MixerLevelOffset = double.Parse(value);
            else if (name == "NominalMixerLevelOffset")
                this.m_NominalMixerLevelOffset = double.Parse(value);
            else if (name == "NominalPower")
                this.m_NominalPower = double.Parse(value);
            else if (name == "FrontEndGain")
                this.m_FrontEndGain = double.Parse(value);
            else if (name == "RangingMode")
                this.m_RangingMode = (PowerRangingMode)Enum.Parse(typeof(PowerRangingMode), value);
        }

        /// <summary>
        /// Use this method to set Frequency
        /// </summary>
        /// <param name="value"></param>
        public void SetFrequency(double value)
        {
            // Setters store the value as given. Nothing keeps MinFrequency at or below
            // MaxFrequency, or keeps Frequency between them.
            this.m_Frequency = value;
        }

        /// <summary>
        /// Use this method to set InputPower
        /// </summary>
        /// <param name="value"></param>
        public void SetInputPower(double value)
        {
            this.m_InputPower = value;
        }

        /// <summary>
        /// Use this method to set MaxFrequency
        /// </summary>
        /// <param name="value"></param>
        public void SetMaxFrequency(double value)
        {
            this.m_MaxFrequency = value;
        }

        /// <summary>
        /// Use this method to set MinFrequency
        /// </summary>
        /// <param name="value"></param>
        public void SetMinFrequency(double value)
        {
            this.m_MinFrequency = value;
        }

        /// <summary>
        /// Use this method to set MixerLevelOffset
        /// </summary>
        /// <param name="value"></param>
        public void SetMixerLevelOffset(double value)
        {
            this.m_MixerLevelOffset = value;
        }

        /// <summary>
        /// Use this method to set NominalMixerLevelOffset
        /// </summary>
        /// <param name="value"></param>
        public void SetNominalMixerLevelOffset(double value)
        {
            this.m_NominalMixerLevelOffset = value;
        }
        
        /// <summary>
        /// Use this method to set NominalPower
        /// </summary>
        /// <param name="value"></param>
        public void SetNominalPower(double value)
        {
            this.m_NominalPower = value;
        }

        /// <summary>
        /// Use this method to set FrontEndGain
        /// </summary>
        /// <param name="value"></param>
        public void SetFrontEndGain(double value)
        {
            this.m_FrontEndGain = value;
        }

        /// <summary>
        /// Use this method to set RangingMode
        /// </summary>
        /// <param name="value"></param>
        public void SetRangingMode(PowerRangingMode value)
        {
            this.m_RangingMode = value;
        }

        /// <summary>
        /// Builds a string from the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Writes the Type line itself instead of calling base.ToString, then one "Name=value"
            // line per field in current-culture format, as Parse reads them.
            System.Text.StringBuilder sb = new StringBuilder();
            sb.AppendLine("Type=" + Type);
            sb.AppendLine("Frequency=" + Frequency);
            sb.AppendLine("InputPower=" + InputPower);
            sb.AppendLine("MaxFrequency=" + MaxFrequency);
            sb.AppendLine("MinFrequency=" + MinFrequency);
            sb.AppendLine("MixerLevelOffset=" + MixerLevelOffset);
            sb.AppendLine("NominalMixerLevelOffset=" + NominalMixerLevelOffset);
            sb.AppendLine("NominalPower=" + NominalPower);
            sb.AppendLine("FrontEndGain=" + FrontEndGain);
            sb.AppendLine("RangingMode=" + RangingMode);
            return sb.ToString();
        }
		#endregion
		#region private
		/// <summary>
		/// No field holds a reference, which is what lets Clone use MemberwiseClone.
		/// </summary>
		private double m_Frequency;
		private double m_InputPower;
		private double m_MaxFrequency;
		private double m_MinFrequency;
		private double m_MixerLevelOffset;
		private double m_NominalMixerLevelOffset;
		private double m_NominalPower;
		private double m_FrontEndGain;
		private PowerRangingMode m_RangingMode;
		#endregion
	}

}
