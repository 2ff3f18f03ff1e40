using torneTec.Veos.Libraries.SimulationCore.Timers;

namespace torneTec.Veos.Components.BusCommunication
{
    /// <summary>
    /// Trigger command, executed by the network simulator.
    /// </summary>
    /// <version since="1.0" />
    public interface ITriggerCommand
    {
        /// <summary>
        /// Gets the execution simulation time.
        /// </summary>
        /// <version since="1.0" />
        SimulationTime ExecutionTime { get; }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <version since="1.0" />
        void Execute();
    }
}
