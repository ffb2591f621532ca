namespace Agilent.SAPhysics.PowerRanging
{
    /// <summary>
    /// Power Ranging Mode 
    /// </summary>
    public enum PowerRangingMode
    {
        /// <summary>
        /// Mode for max dynamic range to determine small signal noise floor.
        /// </summary>
        NoiseFloor,
        /// <summary>
        /// Mode to setup alternate ACP/ACLR dynamic range.
        /// </summary>
        WcdmaAclr,
        /// <summary>
        /// Mode to setup the Mixer level with explicit optimization toward Input Power / and Operating Point
        /// </summary>
        MixerPowerTarget,
        /// <summary>
        /// Mode to setup the Mixer level manually.
        /// </summary>
        Manual
    }
}
