using Agilent.Physics;
using System;
using System.Runtime.Serialization;
using System.Text;

namespace Agilent.SAPhysics.PowerRanging
{
   /// <summary>
   /// The results of power ranging for amplitude accuracy and distortion
   /// </summary>
   [Serializable]
   public class AttenuationFrontEndSetup : IFrontEndSetup, ISerializable, ICloneable
   {
      /// <summary>
      /// Each field is written by GetObjectData and read back by the serialization constructor; a
      /// new field needs a key in both, and the key strings must match exactly.
      /// </summary>
      double m_Frequency;
      double m_InputPower;
      double m_MaxFrequency;
      double m_MinFrequency;
      double m_MixerLevelOffset;
      double m_NominalMixerLevelOffset;
      double m_NominalPower;
      double m_ElecAttenuationValue;
      double m_MechaAttenuationValue;
      double m_SecondInputAttenuationValue;

      PowerRangingMode m_RangingMode;

      /// <summary>
      /// Constructor
      /// </summary>
      public AttenuationFrontEndSetup()
      { 
          // Fields not set here stay 0, and m_RangingMode stays NoiseFloor, the enum's zero value.
          m_ElecAttenuationValue = 0.0;
          m_MechaAttenuationValue = 0.0;
          // 20 is also the fallback used when a serialized stream has no entry for this value.
          m_SecondInputAttenuationValue = 20;
      }

      /// <summary>
      /// Serialization constructor
      /// </summary>
      public AttenuationFrontEndSetup( SerializationInfo info, StreamingContext context )
      {
         // A missing key makes GetValue throw SerializationException, so the whole object fails to
         // load unless it is the second-input entry below.
         m_Frequency = (double)info.GetValue( "AttenuationFrontEndSetup+m_Frequency", typeof( double ) );
         m_InputPower = (double)info.GetValue( "AttenuationFrontEndSetup+m_InputPower", typeof( double ) );
         m_MaxFrequency = (double)info.GetValue( "AttenuationFrontEndSetup+m_MaxFrequency", typeof( double ) );
         m_MinFrequency = (double)info.GetValue( "AttenuationFrontEndSetup+m_MinFrequency", typeof( double ) );
         m_MixerLevelOffset = (double)info.GetValue( "AttenuationFrontEndSetup+m_MixerLevelOffset", typeof( double ) );
         m_NominalMixerLevelOffset = (double)info.GetValue( "AttenuationFrontEndSetup+m_NominalMixerLevelOffset", typeof( double ) );
         m_NominalPower = (double)info.GetValue( "AttenuationFrontEndSetup+m_NominalPower", typeof( double ) );
         m_ElecAttenuationValue = (double)info.GetValue( "AttenuationFrontEndSetup+m_ElecAttenuationValue", typeof( double ) );
         m_MechaAttenuationValue = (double)info.GetValue( "AttenuationFrontEndSetup+m_MechaAttenuationValue", typeof( double ) );

         m_RangingMode = (PowerRangingMode)info.GetValue( "AttenuationFrontEndSetup+m_RangingMode",
            typeof( PowerRangingMode ) );

         // The second-input entry is the only optional one: any exception while reading it gives
         // the default of 20 instead of failing the load.
         try
         {
             m_SecondInputAttenuationValue = (double)info.GetValue("AttenuationFrontEndSetup+SecondInputAttenuationValue", typeof(double));
         }
         catch
         {
             m_SecondInputAttenuationValue = 20;
         }
      }

      /// <summary>
      /// Serialization method.
      /// </summary>
      /// <param name="info"></param>
      /// <param name="context"></param>
      public override void GetObjectData( SerializationInfo info, StreamingContext context )
      {
         info.AddValue( "AttenuationFrontEndSetup+m_Frequency", m_Frequency );
         info.AddValue( "AttenuationFrontEndSetup+m_InputPower", m_InputPower );
         info.AddValue( "AttenuationFrontEndSetup+m_MaxFrequency", m_MaxFrequency );
         info.AddValue( "AttenuationFrontEndSetup+m_MinFrequency", m_MinFrequency );
         info.AddValue( "AttenuationFrontEndSetup+m_MixerLevelOffset", m_MixerLevelOffset );
         info.AddValue( "AttenuationFrontEndSetup+m_NominalMixerLevelOffset", m_NominalMixerLevelOffset );
         info.AddValue( "AttenuationFrontEndSetup+m_NominalPower", m_NominalPower );
         info.AddValue( "AttenuationFrontEndSetup+m_ElecAttenuationValue", m_ElecAttenuationValue );
         info.AddValue( "AttenuationFrontEndSetup+m_MechaAttenuationValue", m_MechaAttenuationValue );
         info.AddValue( "AttenuationFrontEndSetup+m_RangingMode", m_RangingMode );
         // This key has no m_ prefix, unlike the others, and the serialization constructor reads
         // this exact spelling.
         info.AddValue("AttenuationFrontEndSetup+SecondInputAttenuationValue", m_SecondInputAttenuationValue);
      }

      #region ICloneable Members

      /// <summary>
      /// Creates a new object that is a copy of the current instance.
      /// </summary>
      public object Clone()
      {
         // All fields are value types, so the shallow copy shares no state with the original.
         return this.MemberwiseClone();
      }

      #endregion

      /// <summary>
      /// Power ranging mode
      /// </summary>
      public override PowerRangingMode RangingMode
      {
         get { return m_RangingMode; }
      }

      /// <summary>
      /// Mixer Frequency used for power ranging
      /// </summary>
      public override double Frequency
      {
         get { return m_Frequency; }
      }

      /// <summary>
      /// Input Power used for power ranging
      /// </summary>
      public override double InputPower
      {
         get { return m_InputPower; }
      }

      /// <summary>
      /// Absolute minimum clipping power limit frequency of the mixer
      /// </summary>
      public override double MinFrequency
      {
         get { return m_MinFrequency; }
      }

      /// <summary>
      /// Absolute maximum clipping power limit frequency of the mixer
      /// </summary>
      public override double MaxFrequency
      {
         get { return m_MaxFrequency; }
      }

      /// <summary>
      /// Nominal power
      /// </summary>
      public override double NominalPower
      {
         get { return m_NominalPower; }
      }

      /// <summary>
      /// Nominal Mixer level offset
      /// </summary>
      public override double NominalMixerLevelOffset
      {
         get { return m_NominalMixerLevelOffset; }
      }

      /// <summary>
      /// The value of the electronic attenuator that was calculated by the analyzer
      /// </summary>
      public double ElecAttenuationValue
      {
         get { return m_ElecAttenuationValue; }
         set { m_ElecAttenuationValue = value; }
      }

      /// <summary>
      /// The value of the mechanical attenuator that was calculated by the analyzer
      /// </summary>
      public double MechaAttenuationValue
      {
         get { return m_MechaAttenuationValue; }
         set { m_MechaAttenuationValue = value; }
      }

      /// <summary>
      /// Value of the 20 dB fixed attenuator in the external second input mixer input path.
      /// </summary>
      public double SecondInputAttenuationValue
      {
         get { return m_SecondInputAttenuationValue; }
         set { m_SecondInputAttenuationValue = value; }
      }

      /// <summary>
      /// Human readable representation of the object.
      /// </summary>
      public override string ToString()
      {
         StringBuilder sb = new StringBuilder();
         sb.AppendLine( "Type=" + Type );
         return sb.ToString();
      }

      /// <summary>
      /// Comparison
      /// </summary>
      /// <param name="obj"></param>
      /// <returns></returns>
      public override bool Equals( object obj )
      {
         // Equality covers the ranging inputs and mode only; the attenuator values and the mixer
         // level offset take no part.
         AttenuationFrontEndSetup ffs = obj as AttenuationFrontEndSetup;

         if ( ffs == null )
            return false;

         // Doubles compare exactly, so values that differ only in the last bit are unequal.
         return Frequency == ffs.Frequency &&
            InputPower == ffs.InputPower &&
            MaxFrequency == ffs.MaxFrequency &&
            MinFrequency == ffs.MinFrequency &&
            NominalMixerLevelOffset == ffs.NominalMixerLevelOffset &&
            NominalPower == ffs.NominalPower &&
            RangingMode == ffs.RangingMode;
      }

      /// <summary>
      /// Hash
      /// </summary>
      /// <returns></returns>
      public override int GetHashCode()
      {
         // XOR of the same fields Equals compares; a field added to one must be added to the other
         // so equal objects hash alike.
         return Frequency.GetHashCode() ^
            InputPower.GetHashCode() ^
            MaxFrequency.GetHashCode() ^
            MinFrequency.GetHashCode() ^
            NominalMixerLevelOffset.GetHashCode() ^
            NominalPower.GetHashCode() ^
            RangingMode.GetHashCode();
      }

      /// <summary>
      /// Parses the data member assigned to the name specified.
      /// </summary>
      /// <param name="name"></param>
      /// <param name="value"></param>
      public override void ParsePropertyFromString( string name, string value )
      {
         // Names are case-sensitive; an unknown name is ignored and leaves the object unchanged.
         if ( name == "Frequency" )
         {
            // double.Parse uses the current culture and throws FormatException on bad text,
            // leaving the field at its old value.
            m_Frequency = double.Parse( value );
            return;
         }

         if ( name == "InputPower" )
         {
            m_InputPower = double.Parse( value );
            return;
         }

         if ( name == "MaxFrequency" )
         {
            m_MaxFrequency = double.Parse( value );
            return;
         }

         if ( name == "MinFrequency" )
         {
            m_MinFrequency = double.Parse( value );
            return;
         }

         if ( name == "MixerLevelOffset" )
         {
            m_MixerLevelOffset = double.Parse( value );
            return;
         }

         if ( name == "NominalMixerLevelOffset" )
         {
            m_NominalMixerLevelOffset = double.Parse( value );
            return;
         }

         if ( name == "NominalPower" )
         {
            m_NominalPower = double.Parse( value );
            return;
         }

         if ( name == "RangingMode" )
         {
            // Enum.Parse here is case-sensitive and also accepts a numeric string; a number
            // outside the enum is stored as is.
            m_RangingMode = (PowerRangingMode)Enum.Parse( typeof( PowerRangingMode ), value );
            return;
         }
      }
   }
}
