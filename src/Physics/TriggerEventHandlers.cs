namespace Agilent.Physics
{
    /// <summary>
    /// This delegate method signature is used by the physics to report that
    /// it is waiting for a trigger.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="e">The event data. </param>
    public delegate void WaitForTriggerEventHandler(object sender, object e);

    /// <summary>
    /// This delegate method signature is used by the physics to report that
    /// it is waiting to arm the trigger.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="e">The event data. </param>
    public delegate void WaitingToArmTriggerEventHandler(object sender, object e);
}
