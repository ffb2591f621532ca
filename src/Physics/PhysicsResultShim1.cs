namespace Agilent.Physics
{
    /// <summary>
    /// Base class of the event shims, which convert an event type known to the physics
    /// to the event type of a measurement with the same handler method signature.
    /// </summary>
    public class PhysicsResultShim1
    {
    }
}
