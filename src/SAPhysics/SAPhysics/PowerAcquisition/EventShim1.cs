using Agilent.Physics;

namespace Agilent.SAPhysics.PowerAcquisition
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
        /// <summary>
        /// Only one of these two fields is set per instance, by whichever constructor ran; the
        /// other stays null.
        /// </summary>
        private CompleteEventHandler m_CompleteEvent;
        private NewDataEventHandler m_NewDataEvent;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="completeEvent"></param>
        private EventShim1(CompleteEventHandler completeEvent)
        {
            m_CompleteEvent += completeEvent;
        }

        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="outputs"></param>
        public void CompleteEventShim(object sender, object outputs)
        {
            m_CompleteEvent.Invoke(sender, outputs);
        }

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            // Binds the complete shim to an instance whose complete handler is set, so the null
            // field is never reached through this delegate. Keep the returned delegate to
            // unsubscribe, since each call makes a new shim.
            return new CompleteEventHandler(new EventShim1(target).CompleteEventShim);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newDataEvent"></param>
        private EventShim1(NewDataEventHandler newDataEvent)
        {
            m_NewDataEvent += newDataEvent;
        }

        /// <summary>
        /// Event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="outputs"></param>
        public void NewDataEventShim(object sender, object outputs)
        {
            // Throws NullReferenceException if this instance was built for a complete handler or
            // given null.
            m_NewDataEvent.Invoke(sender, outputs);
        }

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static NewDataEventHandler Create(NewDataEventHandler target)
        {
            return new NewDataEventHandler(new EventShim1(target).NewDataEventShim);
        }
    }
}
