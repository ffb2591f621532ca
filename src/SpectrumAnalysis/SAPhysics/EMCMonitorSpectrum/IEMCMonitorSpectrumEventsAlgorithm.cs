using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.EMCMonitorSpectrum
{
    /// <summary>
    /// This delegate method signature is used by the physics to report events related
    /// to the number of iterations completed.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="outputs">The results block </param>
    public delegate void CompleteEventHandler(object sender, object outputs);

    /// <summary>
    /// This delegate method signature is used by the physics to report events related
    /// to windowing/detection new data.
    /// </summary>
    /// <param name="sender">The object which is the source of the event. </param>
    /// <param name="data">The new data</param>
    public delegate void NewDataEventHandler(object sender, ref object data);

    /// <summary>
    /// This is the complete events for the emc monitor spectrum algorithm.
    /// </summary>
    public interface IEMCMonitorSpectrumEventsAlgorithm
    {
        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddCompleteEventHandler(CompleteEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specified guid from the list
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveCompleteEventHandler(CompleteEventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddTriggeredEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specified guid from the list
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveTriggeredEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specified guid from the list
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddWaitingToArmTriggerEventHandler(WaitingToArmTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specified guid from the list
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveWaitingToArmTriggerEventHandler(WaitingToArmTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Added a event handler with the specified guid
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddNewDataEventHandler(NewDataEventHandler d, Guid guid);

        /// <summary>
        /// Remove the event handler with specified guid from the list
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveNewDataEventHandler(NewDataEventHandler d, Guid guid);

        /// <summary>
        /// Returns a byte buffer that represents a the result block.
        /// </summary>
        /// <returns></returns>
        byte[] GetNewDataChunk();

        /// <summary>
        /// Returns a byte buffer that represents a the result block.
        /// </summary>
        /// <returns></returns>
        byte[] GetNewDataFloatChunk();
    }
}
