/*
 * Wraps a CompleteEventHandler in an EventShim1 and returns a new delegate bound to it, which
 * forwards sender and outputs unchanged to the target.
 */
namespace Agilent.SAPhysics.PowerRanging
{
    /// <summary>
    /// 
    ///  Shim forwarding ranging completion events to a target handler
    /// 
    /// </summary>
    public class EventShim1 : Physics.PhysicsResultShim1
    {
        private CompleteEventHandler m_CompleteEvent;

        private
            EventShim1(CompleteEventHandler completeEvent)
        {
            // If target is null the field stays null, and invoking the shim at the forwarding call
            // throws NullReferenceException.
            m_CompleteEvent += completeEvent;
        }

        public void CompleteEventShim(object sender, object outputs)
        {
            m_CompleteEvent(sender, outputs);
        }

        public static CompleteEventHandler Create(CompleteEventHandler target)
        {
            return
                new CompleteEventHandler(new EventShim1(target).CompleteEventShim);
        }
    }
}
