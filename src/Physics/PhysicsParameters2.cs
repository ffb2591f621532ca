namespace Agilent.Physics
{
    /// <summary>
    /// The interface for physics parameters, extended by IPhysicsParameters4.
    /// </summary>
    public interface IPhysicsParameters2
    {
    }
}
