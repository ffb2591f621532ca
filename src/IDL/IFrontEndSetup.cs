using System;
using System.Text;
using System.Runtime.Serialization;

namespace Agilent.SAPhysics.PowerRanging
{
    /// <summary>
    /// Abstract base class for all ranging FrontEndSetups.
    /// Used to parameterize the current front end setup.
    /// </summary>
    [Serializable()]
    public abstract class IFrontEndSetup : ISerializable
    {
        #region public
        /// <summary>
        /// Property of the ranging mode of the current front end setup
        /// </summary>
        public abstract PowerRangingMode RangingMode { get; }

        /// <summary>
        /// The center frequency of the setup
        /// </summary>
        public abstract double Frequency { get; }

        /// <summary>
        /// The input power
        /// </summary>
        public abstract double InputPower { get; }

        /// <summary>
        /// The lowest frequency the setup is configured for
        /// </summary>
        public abstract double MinFrequency { get; }

        /// <summary>
        /// The highest frequency the setup is configured for
        /// </summary>
        public abstract double MaxFrequency { get; }

        /// <summary>
        /// The output level the setup is configred for.
        /// </summary>
        public abstract double NominalPower { get; }
        /// <summary>
        /// The offset between the front end setup and the mixer level
        /// </summary>
        public abstract double NominalMixerLevelOffset { get; }

        /// <summary>
        /// Abstract base for Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public abstract override bool Equals(object obj);
        /// <summary>
        /// Abstract base for GetHashCode
        /// </summary>
        /// <returns></returns>
        public abstract override int GetHashCode();
        #endregion
        /// <summary>
        /// Abstract base for OO Serialization support 
        /// </summary>
        /// <param name="info">serialized info</param>
        /// <param name="context">streaming context</param>
        public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

        protected IFrontEndSetup()
        {
        }
        /// <summary>
        /// fully qualified class name of frontendsetup type
        /// </summary>
        public string Type { get { return GetType().FullName; } }
        /// <summary>
        /// To be implemented in derived classes, 
        /// must convert the string parameter and assign it to the private parameter member
        /// </summary>
        /// <param name="name">name to assign string value to</param>
        /// <param name="value">string value to pass to string with name name</param>
        public abstract void ParsePropertyFromString(string name, string value);

        /// <summary>
        /// Writes the type line of the setup.  ToString() and Parse() are reflections of each other.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Subclasses either start from this output or write the same "Type=" line themselves;
            // Parse cannot work without it.
            System.Text.StringBuilder sb = new StringBuilder();
            sb.AppendLine("Type=" + Type);
            return sb.ToString();
        }

        /// <summary>
        /// sibling to ToString
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static IFrontEndSetup Parse(string str)
        {
            // A string with no '=' is taken as the compact form: '&' becomes '=', '|' becomes a
            // line break and '%' becomes a comma. For example, "Type&X|Frequency&1" becomes the
            // two lines "Type=X" and "Frequency=1".
            if (!str.Contains("="))  // just an abbreviation of ToString convention?
                str = str.Replace("&", "=").Replace("|", System.Environment.NewLine).Replace("%", ",");
            IFrontEndSetup ifes = null;
            // An empty string returns null instead of throwing. A null string throws on the
            // Contains call above.
            if (str.Length > 0)
            {
                string[] strList = str.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                string className = null;
                foreach (string s in strList)
                {
                    // Only the first "Type=" line counts, and its position among the lines does
                    // not matter.
                    if (s.StartsWith("Type="))
                    {
                        className = s.Substring(5);
                        break;
                    }
                }
                if (className == null) throw new ArgumentException("No Type parameter in parsed string") {Data={{"String",str}}};
                // Matches the full type name that the Type property writes, so moving or renaming
                // a subclass breaks parsing of stored strings.
                switch (className)
                {
                    case "Agilent.SAPhysics.PowerRanging.ExtCFrontEndSetup":
                        ifes = new ExtCFrontEndSetup();
                        break;
                    case "Agilent.SAPhysics.PowerRanging.ModularFrontEndSetup":
                        ifes = new ModularFrontEndSetup();
                        break;
                    case "Agilent.SAPhysics.PowerRanging.ManualFrontEndSetup":
                        ifes = new ManualFrontEndSetup();
                        break;
                    case "Agilent.SAPhysics.PowerRanging.AttenuationFrontEndSetup":
                        ifes = new AttenuationFrontEndSetup();
                        break;
                    default:
                        throw new ArgumentException("Unknown Type parameter: " + className) { Data = { { "String", str } } };
                }
                // Every line, including the "Type=" line, goes to the subclass, which ignores
                // names it does not know.
                foreach (string s in strList)
                {
                    // Splits at the first '=' only, so a value may itself contain '='. A line with
                    // no '=' yields one part, and nv[1] then throws IndexOutOfRangeException.
                    string[] nv = s.Split(new char[] { '=' }, 2);
                    ifes.ParsePropertyFromString(nv[0], nv[1]);
                }
            }
            return ifes;
        }
    }
}
