using Agilent.Physics;

namespace Agilent.SAPhysics.Aif255PacketNetwork
{
    /// <summary>
    /// Utility class used to convert an event type to another event type.
    /// </summary>
    /// <remarks>
    /// This is necessary because physics does not know anything about the evetn types defined here (such
    /// as CompleteEventHandler). These classes must implement the same handler method signature so they 
    /// can be interchanged.
    /// </remarks>
    public class EventShim1 : PhysicsResultShim1
    {
        private CompleteEventHandler m_CompleteEvent;

        private EventShim1( CompleteEventHandler completeEvent )
        {
            m_CompleteEvent += completeEvent;
        }

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            // Each call wraps the target in a new shim, so unsubscribing needs the delegate
            // returned here; two calls for one target give delegates that do not compare equal.
            return new CompleteEventHandler( new EventShim1( target ).CompleteEventShim );
        }

        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="outputs"></param>
        public void CompleteEventShim(object sender, object outputs)
        {
            // Throws NullReferenceException when Create was given null.
            m_CompleteEvent.Invoke(sender, outputs);
        }
    }
}
