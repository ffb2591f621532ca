using System;

namespace Agilent.Physics
{
    /// <summary>
    /// The interface for design iteration physics parameters.
    /// </summary>
    public interface IPhysicsParameters4 : IPhysicsParameters3, IPhysicsParameters2, IPhysicsParameters, ICloneable
    {
        /// <summary>
        /// Client name
        /// </summary>
        string ClientName { get; set; }
    }
}
