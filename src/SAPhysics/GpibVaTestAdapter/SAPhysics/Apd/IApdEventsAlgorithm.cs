using System;
using Agilent.Physics;

namespace Agilent.SAPhysics.Apd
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
   /// to the number of burst complete.
   /// </summary>
   /// <param name="sender">The object which is the source of the event. </param>
   /// <param name="data">The new persistence data. </param>
   public delegate void NewPersistenceDataEventHandler(object sender, object data);

    /// <summary>
    /// This is the complete events for the apd algorithm.
    /// </summary>
    public interface IApdEventsAlgorithm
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
        /// Add a event handler for triggered event
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddTriggeredEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Remove a evnet handler for triggred event
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveTriggeredEventHandler(EventHandler d, Guid guid);

        /// <summary>
        /// Add a event handler for wait for trigger event
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Remove a evnet handler for wait for triger event.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveWaitForTriggerEventHandler(WaitForTriggerEventHandler d, Guid guid);

        /// <summary>
        /// Add new persistance result data.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void AddNewPersistenceDataEventHandler(NewPersistenceDataEventHandler d, Guid guid);

        /// <summary>
        /// Remove a event handler for new persistance data.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="guid"></param>
        void RemoveNewPersistenceDataEventHandler(NewPersistenceDataEventHandler d, Guid guid);
    }

    /// <summary>
    /// The arguments of the apd complete event.
    /// </summary>
    public interface ICompleteEventArgs
    {
        /// <summary>
        /// The result data
        /// </summary>
        double[] Data { get; }

        /// <summary>
        /// The number of acquisition points
        /// </summary>
        int AcquisitionPoints { get; }

        /// <summary>
        /// Sets the result data
        /// </summary>
        /// <param name="arg"></param>
        void setData(double[] arg);
    }
}
