using torneTec.Veos.Libraries.SimulationCore.Timers;

namespace torneTec.Veos.Components.BusCommunication
{
    /// <summary>
    /// Defines a bus communication master, whether rather a <see cref="IBusCommunication">BusMaster</see> or 
    /// a network simulator, that can receive connections via the offline runnable network.
    /// </summary>
    /// <version since="1.0">
    ///  Communication with a certain previous version is not guaranteed.
    ///  VEOS 4.0.0 is required.
    /// </version>
    public interface IBusCommunicationMaster
    {
        /// <summary>
        /// Gets the path to the model that is on this bus communication master.
        /// </summary>
        /// <version since="2.0.1">
        ///  Communication with a certain previous version is not guaranteed.
        ///  VEOS 4.0.1 is required.
        /// </version>
        string ModelFilePath { get; }

        /// <summary>
        /// Connects the bus communication master.
        /// </summary>
        /// <version since="1.0" />
        void Connect();

        /// <summary>
        /// Disconnects the bus communication master.
        /// </summary>
        /// <version since="1.0" />
        void Disconnect();

        /// <summary>
        /// Resets the bus communication master.
        /// </summary>
        /// <version since="1.0" />
        void Reset();

        /// <summary>
        /// Performs the bus communication master's step.
        /// </summary>
        /// <param name="currentTime">The current simulation time.</param>
        /// <version since="1.0" />
        void Step(SimulationTime currentTime);

        /// <summary>
        /// Connects to a bus event.
        /// </summary>
        /// <param name="callbackProvider">The callback provider that executes the bus event.</param>
        /// <param name="processId">The unique ID of an execution process.</param>
        /// <version since="2.0.0" />
        void ConnectBusEvent(IBusCommunicationCallbacks callbackProvider, string processId);

        /// <summary>
        /// Disconnects from a bus event.
        /// </summary>
        /// <param name="callbackProvider">The callback provider that has been connected to the given bus event.</param>
        /// <version since="2.0.0" />
        void DisconnectBusEvent(IBusCommunicationCallbacks callbackProvider);
    }

    /// <summary>
    /// Defines a bus communication callback.
    /// </summary>
    /// <version since="2.0.0" />
    public interface IBusCommunicationCallbacks
    {
        /// <summary>
        /// Called when a bus event's execution begins.
        /// </summary>
        /// <param name="currentTime">The current simulation time.</param>
        /// <param name="handleId">The bus event's handle id.</param>
        /// <version since="2.0.0" />
        void OnBusEventBegins(SimulationTime currentTime, int handleId);

        /// <summary>
        /// Called when a bus event's execution ends.
        /// </summary>
        /// <version since="2.0.0" />
        void OnBusEventEnds();
    }
}
