using System;
using System.Text;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.PowerRanging
{
	/// <summary>
	/// Subclass of IFrontEndSetup for Modular measurements.
	/// </summary>
    [Serializable]
    public class ModularFrontEndSetup : IFrontEndSetup, ISerializable, ICloneable
	{
		#region Constructors

        /// <summary>
        /// Leaves ExtAmpCorIDs null and every number at 0 until they are set or parsed.
        /// </summary>
        public ModularFrontEndSetup()
		{
		}

        /// <summary>
        /// OO Serialization constructor
        /// </summary>
        /// <param name="info">The serialized info</param>
        /// <param name="context">The streaming context</param>
        public ModularFrontEndSetup(SerializationInfo info, StreamingContext context)
        {
            // These nine keys are required, and a missing one throws SerializationException.
            this.m_Frequency = info.GetDouble("ModularFrontEndSetup+Frequency");
            this.m_InputPower = info.GetDouble("ModularFrontEndSetup+InputPower");
            this.m_MaxFrequency = info.GetDouble("ModularFrontEndSetup+MaxFrequency");
            this.m_MinFrequency = info.GetDouble("ModularFrontEndSetup+MinFrequency");
            this.m_MixerLevelOffset = info.GetDouble("ModularFrontEndSetup+MixerLevelOffset");
            this.m_NominalMixerLevelOffset = info.GetDouble("ModularFrontEndSetup+NominalMixerLevelOffset");
            this.m_NominalPower = info.GetDouble("ModularFrontEndSetup+NominalPower");
            this.m_PeakToAveragePowerRatio = info.GetDouble("ModularFrontEndSetup+PeakToAveragePowerRatio");
            this.m_RangingMode = (PowerRangingMode)info.GetValue("ModularFrontEndSetup+RangingMode", typeof(PowerRangingMode));

            // In case data persisted may not contain below two items
            try
            {
                // GetDouble and GetValue throw SerializationException when a key is absent;
                // catching it lets data written without these two entries still load.
                this.m_ExternalAtten = info.GetDouble("ModularFrontEndSetup+ExternalAtten");
                this.m_ExtAmpCorIDs = (string[])info.GetValue("ModularFrontEndSetup+ExtAmpCorIDs", typeof(string[]));
            }
            catch
            {
                // If either key is missing, both are reset. Data holding ExternalAtten but no
                // ExtAmpCorIDs therefore loads ExternalAtten as 0.
                this.m_ExternalAtten = 0;
                this.m_ExtAmpCorIDs = null;
            }
        }
		#endregion

		#region properties
		/// <summary>
		/// Overrides abstract base class property Frequency.
		/// </summary>
		public override double Frequency { get { return this.m_Frequency; } }
		/// <summary>
		/// Overrides abstract base class property InputPower.
		/// </summary>
		public override double InputPower { get { return this.m_InputPower; } }
		/// <summary>
		/// Overrides abstract base class property MaxFrequency.
		/// </summary>
		public override double MaxFrequency { get { return this.m_MaxFrequency; } }
		/// <summary>
		/// Overrides abstract base class property MinFrequency.
		/// </summary>
		public override double MinFrequency { get { return this.m_MinFrequency; } }
		/// <summary>
		/// Returns the mixer level offset of this front end.
		/// </summary>
		public double MixerLevelOffset { get { return this.m_MixerLevelOffset; } }
		/// <summary>
		/// Overrides abstract base class property NominalMixerLevelOffset;.
		/// </summary>
		public override double NominalMixerLevelOffset { get { return this.m_NominalMixerLevelOffset; } }
		/// <summary>
		/// Overrides abstract base class property NominalPower.
		/// </summary>
		public override double NominalPower { get { return this.m_NominalPower; } }
		/// <summary>
		/// Returns the peak to average power ratio of this front end.
		/// </summary>
		public double PeakToAveragePowerRatio { get { return this.m_PeakToAveragePowerRatio; } }
        public override PowerRangingMode RangingMode { get { return this.m_RangingMode; } }
        /// <summary>
        /// The attenuation of external attenuators which should be included in the power calculations
        /// </summary>
        public double ExternalAtten { get { return this.m_ExternalAtten; } }
        /// <summary>
        /// Array of external amplifier correction (EAC) table IDs
        /// which may be used with external amplifiers
        /// </summary>
        public string[] ExtAmpCorIDs { get { return this.m_ExtAmpCorIDs; } }
		#endregion
		#region public
		/// <summary>
		/// clone
		/// </summary>
		/// <returns>new shallow copy of this</returns>
		public object Clone()
		{
			// Shallow copy: the clone and the original share one ExtAmpCorIDs array, so changing
			// an element through either one is seen by both.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Overrides equals
		/// </summary>
		/// <param name="obj">other</param>
		/// <returns>comparison</returns>
		public override bool Equals(object obj)
		{
			ModularFrontEndSetup ifes = obj as ModularFrontEndSetup;
			// Scalar fields are checked first, and the array is compared only when they all match.
			bool eq = (ifes != null
					   && this.Frequency == ifes.Frequency
					   && this.InputPower == ifes.InputPower
					   && this.MaxFrequency == ifes.MaxFrequency
					   && this.MinFrequency == ifes.MinFrequency
					   && this.MixerLevelOffset == ifes.MixerLevelOffset
					   && this.NominalMixerLevelOffset == ifes.NominalMixerLevelOffset
					   && this.NominalPower == ifes.NominalPower
					   && this.PeakToAveragePowerRatio == ifes.PeakToAveragePowerRatio
					   && this.RangingMode == ifes.RangingMode
                       && this.ExternalAtten == ifes.ExternalAtten
				);
            // From here on, a null array and an empty one count as different, although ToString
            // writes both as "ExtAmpCorIDs=" and ParsePropertyFromString reads both back as null.
            if (!eq)
                return false;

            // Equals false if either one is null and other is defined
            if ((this.ExtAmpCorIDs == null && ifes.ExtAmpCorIDs != null)
                || (this.ExtAmpCorIDs != null && ifes.ExtAmpCorIDs == null))
                return false;

            // or if both are defined but different lengths
            if (this.ExtAmpCorIDs != null
                && this.ExtAmpCorIDs.Length != ifes.ExtAmpCorIDs.Length)
                return false;

            // otherwise, compare each individual element of the array
            if (this.ExtAmpCorIDs != null)
            {
                // Elements are compared position by position with string ==, which compares by
                // value. Order matters here even though GetHashCode ignores it.
                for (int i = 0; i < this.ExtAmpCorIDs.Length; i++)
                {
                    eq = eq & (this.ExtAmpCorIDs[i] == ifes.ExtAmpCorIDs[i]);
                }
            }

            return eq;
		}

        /// <summary>
        /// Overrides GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The same ten values that Equals compares before the array.
            int code =
                this.Frequency.GetHashCode()
                    ^ this.InputPower.GetHashCode()
                    ^ this.MaxFrequency.GetHashCode()
                    ^ this.MinFrequency.GetHashCode()
                    ^ this.MixerLevelOffset.GetHashCode()
                    ^ this.NominalMixerLevelOffset.GetHashCode()
                    ^ this.NominalPower.GetHashCode()
                    ^ this.PeakToAveragePowerRatio.GetHashCode()
                    ^ this.RangingMode.GetHashCode()
                    ^ this.ExternalAtten.GetHashCode()
                ;

            // Null elements are skipped and XOR ignores order. So {"A","B"} and {"B","A"} hash
            // alike, and {"A","A"} hashes the same as no array at all. Equal setups still always
            // get equal codes.
            if (this.ExtAmpCorIDs != null)
            {
                for (int i = 0; i < this.ExtAmpCorIDs.Length; i++)
                {
                    if (this.ExtAmpCorIDs[i] != null)
                        code = code ^ this.ExtAmpCorIDs[i].GetHashCode();
                }
            }

            return code;
        }

		/// <summary>
        /// Implementation of GetObjectData method of ISerializable interface
		/// </summary>
		/// <param name="info">The SerializationInfo object</param>
		/// <param name="context">The StreamingContext object</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// ExternalAtten and ExtAmpCorIDs are optional when reading; the other keys must stay
			// in step with the serialization constructor. A null ExtAmpCorIDs is stored as null.
			info.AddValue("ModularFrontEndSetup+Frequency", this.Frequency);
			info.AddValue("ModularFrontEndSetup+InputPower", this.InputPower);
			info.AddValue("ModularFrontEndSetup+MaxFrequency", this.MaxFrequency);
			info.AddValue("ModularFrontEndSetup+MinFrequency", this.MinFrequency);
			info.AddValue("ModularFrontEndSetup+MixerLevelOffset", this.MixerLevelOffset);
			info.AddValue("ModularFrontEndSetup+NominalMixerLevelOffset", this.NominalMixerLevelOffset);
			info.AddValue("ModularFrontEndSetup+NominalPower", this.NominalPower);
			info.AddValue("ModularFrontEndSetup+PeakToAveragePowerRatio", this.PeakToAveragePowerRatio);
			info.AddValue("ModularFrontEndSetup+RangingMode", this.RangingMode);
            info.AddValue("ModularFrontEndSetup+ExternalAtten", this.ExternalAtten);
            info.AddValue("ModularFrontEndSetup+ExtAmpCorIDs", this.ExtAmpCorIDs);
		}

        public override void ParsePropertyFromString(string name, string value)
        {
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
            else if (name == "PeakToAveragePowerRatio")
                this.m_PeakToAveragePowerRatio = double.Parse(value);
            else if (name == "RangingMode")
                this.m_RangingMode = (PowerRangingMode)Enum.Parse(typeof(PowerRangingMode), value);
            else if (name == "ExternalAtten")
                this.m_ExternalAtten = double.Parse(value);
            else if (name == "ExtAmpCorIDs")
            {
                // A blank value means no array. ToString writes a blank value for both a null and
                // an empty array.
                if (value.Trim() == "")
                    this.SetExtAmpCorIDs(null);
                else
                {
                    // Splitting on commas means an ID containing a comma cannot round-trip. An
                    // empty piece becomes a null element: "A,,B" gives {"A", null, "B"}, matching
                    // how ToString writes a null element.
                    string[] ids = value.Split(',');
                    // Assigned before the loop because the loop bound reads the new array through
                    // the ExtAmpCorIDs property.
                    this.m_ExtAmpCorIDs = new string[ids.Length];
                    for (int i = 0; i < this.ExtAmpCorIDs.Length; i++)
                    {
                        if (ids[i] == null || ids[i].Length == 0)
                        {
                            this.m_ExtAmpCorIDs[i] = null;
                        }
                        else
                        {
                            this.m_ExtAmpCorIDs[i] = ids[i];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Use this method to set Frequency
        /// </summary>
        /// <param name="value"></param>
        public void SetFrequency(double value)
        {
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
        /// Use this method to set PeakToAveragePowerRatio
        /// </summary>
        /// <param name="value"></param>
        public void SetPeakToAveragePowerRatio(double value)
        {
            this.m_PeakToAveragePowerRatio = value;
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
        /// Use this method to set ExternalAtten
        /// </summary>
        /// <param name="value"></param>
        public void SetExternalAtten(double value)
        {
            this.m_ExternalAtten = value;
        }

        /// <summary>
        /// Use this method to set ExtAmpCorIDs
        /// </summary>
        /// <param name="value"></param>
        public void SetExtAmpCorIDs(string[] value)
        {
            // Stores the caller's array itself, not a copy, so later changes the caller makes to
            // it show up here.
            this.m_ExtAmpCorIDs = value;
        }

        /// <summary>
        /// Writes the same "Name=value" lines that Parse reads back. Doubles use current-culture
        /// formatting.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            sb.AppendLine("Type=" + Type);
            sb.AppendLine("Frequency=" + Frequency);
            sb.AppendLine("InputPower=" + InputPower);
            sb.AppendLine("MaxFrequency=" + MaxFrequency);
            sb.AppendLine("MinFrequency=" + MinFrequency);
            sb.AppendLine("MixerLevelOffset=" + MixerLevelOffset);
            sb.AppendLine("NominalMixerLevelOffset=" + NominalMixerLevelOffset);
            sb.AppendLine("NominalPower=" + NominalPower);
            sb.AppendLine("PeakToAveragePowerRatio=" + PeakToAveragePowerRatio);
            sb.AppendLine("RangingMode=" + RangingMode);
            sb.AppendLine("ExternalAtten=" + ExternalAtten);

            // Write the data out in one line, comma-delimited
            if (this.m_ExtAmpCorIDs == null)
                sb.AppendLine("ExtAmpCorIDs=");
            else
            {
                sb.Append("ExtAmpCorIDs=");
                for (int i = 0; i < this.ExtAmpCorIDs.Length; i++)
                {
                    // A null element appends nothing, leaving an empty slot between commas that
                    // ParsePropertyFromString reads back as null.
                    sb.Append(((i > 0) ? "," : "") + this.m_ExtAmpCorIDs[i]);
                }

                // Ends the line so that Parse sees ExtAmpCorIDs as an entry of its own.
                sb.AppendLine("");
            }
            return sb.ToString();
        }
		#endregion

        #region private
        private double m_Frequency;
        private double m_InputPower;
        private double m_MaxFrequency;
        private double m_MinFrequency;
        private double m_MixerLevelOffset;
        private double m_NominalMixerLevelOffset;
        private double m_NominalPower;
        private double m_PeakToAveragePowerRatio;
        private PowerRangingMode m_RangingMode;
        private double m_ExternalAtten;
        /// <summary>
        /// The only reference-type field, and the reason Clone shares this array between copies.
        /// </summary>
        private string[] m_ExtAmpCorIDs;
        #endregion
	}

}
