using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.PowerAcquisition
{
    /// <summary>
    /// This delegate method signature is used by the physics to report events related
    /// to the number of iterations completed.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="e">The physics output block. </param>
    public delegate void CompleteEventHandler(object sender, object e);

    /// <summary>
    /// This delegate method signature is used by the physics to report events
    /// related to gathering of new data as it is available.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="e">Subset of the physics output block. </param>
    public delegate void NewDataEventHandler(object sender, object e);

    /// <summary>
    /// This is the complete events for the power acquistion algorithm.
    /// </summary>
    public interface IPowerAcquisitionEventsAlgorithm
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

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddNewDataEventHandler(NewDataEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specific guid from the list.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveNewDataEventHandler(NewDataEventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddTriggerEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specific guid from the list.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveTriggerEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specific guid from the list.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);
    }
}
