using torneTec.Veos.Components.BusCommunication;

namespace torneTec.Veos.Components
{
    /// <summary>
    ///  Provides methods to create a bus communication master that can play a Bus Communication 
    ///  (for example a BusMaster or a network simulator).
    /// </summary>
    /// <version since="1.0">
    ///  Communication with a certain previous version is not guaranteed.
    ///  VEOS 4.0.0 is required.
    /// </version>
    public interface IBusCommunication
    {
        /// <summary>
        ///  Creates the <see cref="IBusCommunicationMaster"/> object.
        /// </summary>
        /// <param name="application">The parent <see cref="Libraries.DataModel.IExecutableApplication"/>.</param>
        /// <param name="requestCallback">The trigger request callback.</param>
        /// <returns>A bus communication master interface.</returns>
        /// <version since="1.0" />
        IBusCommunicationMaster CreateBusCommunicationMaster(Libraries.DataModel.IExecutableApplication application, TriggerRequestCallbackDelegate requestCallback);
    }

    /// <summary>
    /// Trigger request callback.
    /// </summary>
    /// <param name="command">Trigger command.</param>
    public delegate void TriggerRequestCallbackDelegate(ITriggerCommand command);
}
