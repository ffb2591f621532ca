using System;

namespace Agilent.SAPhysics.Aif255PacketNetwork
{
    /// <summary>
    /// This delegate method signature is used by the physics to report events related
    /// to the number of iterations completed.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="outputs">The results block </param>
    public delegate void CompleteEventHandler(object sender, object outputs);

    /// <summary>
    /// This is the complete events for the 255 packet radio algorithm.
    /// </summary>
    public interface IAif255PacketNetworkEventsAlgorithm
    {
        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specific guid from the list.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);
    }
}
