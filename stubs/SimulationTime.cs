// Stand-in for the VEOS host type SimulationTime (SimulationCore library), which is not to be had.
namespace torneTec.Veos.Libraries.SimulationCore.Timers
{
    /// <summary>
    ///  A simulation time in seconds.
    /// </summary>
    public struct SimulationTime
    {
        /// <summary>
        ///  Initializes a new instance of the <see cref="SimulationTime"/> struct.
        /// </summary>
        /// <param name="seconds">The simulation time in seconds.</param>
        public SimulationTime(double seconds)
        {
            Seconds = seconds;
        }

        /// <summary>
        ///  Gets the simulation time in seconds.
        /// </summary>
        public double Seconds { get; }
    }
}
