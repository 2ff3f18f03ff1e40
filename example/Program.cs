using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using torneTec.Veos.Components;
using torneTec.Veos.Components.BusCommunication;
using torneTec.Veos.Libraries.DataModel;
using torneTec.Veos.Libraries.SimulationCore.Timers;

namespace torneTec.Veos.Examples
{
    /// <summary>
    ///  VEOS's part: drives a bus master through the contract.
    /// </summary>
    public static class Program
    {
        /// <summary>
        ///  Connects the bus master of the model file args[0], steps it at each time in seconds of args[1..], then resets and disconnects it.
        /// </summary>
        /// <param name="args">The model file path, then the step times in seconds.</param>
        /// <returns>0, or 1 on a <see cref="BusCommunicationException"/>.</returns>
        public static int Main(string[] args)
        {
            // Step times are parsed with the invariant culture, so "0.5" always reads as half a
            // second; under a culture that uses the period as a group separator it could read as
            // 5.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            // The callback runs each trigger command at once, inside the Step call that requested
            // it. A missing args[0] throws before the try block, so Main does not return 1 for it.
            IBusCommunicationMaster master = new ExampleBusCommunication(args[0])
                .CreateBusCommunicationMaster(new Application(), command => command.Execute());
            var callbacks = new PrintingCallbacks();
            try
            {
                master.Connect();
                master.ConnectBusEvent(callbacks, "process-1");
                // With no step times the master is still connected, reset and disconnected. Only
                // BusCommunicationException gives exit code 1; a step time that does not parse
                // escapes Main.
                foreach (string time in args.Skip(1))
                {
                    master.Step(new SimulationTime(double.Parse(time)));
                }
                master.DisconnectBusEvent(callbacks);
                master.Reset();
                master.Disconnect();
                return 0;
            }
            catch (BusCommunicationException exception)
            {
                Console.Error.WriteLine(exception.Message);
                return 1;
            }
        }

        private sealed class Application : IExecutableApplication
        {
        }

        private sealed class PrintingCallbacks : IBusCommunicationCallbacks
        {
            public void OnBusEventBegins(SimulationTime currentTime, int handleId)
            {
                Console.WriteLine($"Bus event {handleId} begins at {currentTime.Seconds} s");
            }

            public void OnBusEventEnds()
            {
                Console.WriteLine("Bus event ends");
            }
        }
    }

    /// <summary>
    ///  The component's part: a bus communication that creates a bus master on one model file.
    /// </summary>
    internal sealed class ExampleBusCommunication : IBusCommunication
    {
        private readonly string modelFilePath;

        /// <param name="modelFilePath">The path of the model file on the bus master.</param>
        public ExampleBusCommunication(string modelFilePath)
        {
            this.modelFilePath = modelFilePath;
        }

        /// <inheritdoc/>
        public IBusCommunicationMaster CreateBusCommunicationMaster(IExecutableApplication application, TriggerRequestCallbackDelegate requestCallback)
        {
            // The application is not passed on to the master.
            return new ExampleBusMaster(modelFilePath, requestCallback);
        }
    }

    /// <summary>
    ///  A bus master that raises one bus event on each connected provider and requests one trigger command a step.
    /// </summary>
    internal sealed class ExampleBusMaster : IBusCommunicationMaster
    {
        private readonly TriggerRequestCallbackDelegate requestCallback;
        /// <summary>
        /// Duplicates are kept: a provider connected twice gets two bus events a step, and Remove
        /// drops only one entry.
        /// </summary>
        private readonly List<IBusCommunicationCallbacks> callbackProviders = new List<IBusCommunicationCallbacks>();
        /// <summary>
        /// Handle ids count up across steps and providers and are never reset; two providers over
        /// two steps get 1, 2, then 3, 4.
        /// </summary>
        private int lastHandleId;

        /// <param name="modelFilePath">The path of the model file on this bus master.</param>
        /// <param name="requestCallback">The trigger request callback.</param>
        public ExampleBusMaster(string modelFilePath, TriggerRequestCallbackDelegate requestCallback)
        {
            ModelFilePath = modelFilePath;
            this.requestCallback = requestCallback;
        }

        /// <inheritdoc/>
        public string ModelFilePath { get; }

        /// <inheritdoc/>
        public void Connect()
        {
            if (!File.Exists(ModelFilePath))
            {
                throw new BusCommunicationException($"Model file not found: {ModelFilePath}");
            }
            Console.WriteLine($"Connected to model file {ModelFilePath}");
        }

        /// <inheritdoc/>
        public void Disconnect()
        {
            Console.WriteLine($"Disconnected from model file {ModelFilePath}");
        }

        /// <inheritdoc/>
        public void Reset()
        {
            Console.WriteLine($"Reset model file {ModelFilePath}");
        }

        /// <inheritdoc/>
        public void Step(SimulationTime currentTime)
        {
            // Callbacks must not connect or disconnect providers here, since changing the list
            // while it is enumerated throws InvalidOperationException.
            foreach (IBusCommunicationCallbacks callbackProvider in callbackProviders)
            {
                callbackProvider.OnBusEventBegins(currentTime, ++lastHandleId);
                callbackProvider.OnBusEventEnds();
            }
            // One trigger a step, even with no provider connected, and only after every provider's
            // bus event has ended.
            requestCallback(new TriggerCommand(currentTime));
        }

        /// <inheritdoc/>
        public void ConnectBusEvent(IBusCommunicationCallbacks callbackProvider, string processId)
        {
            callbackProviders.Add(callbackProvider);
        }

        /// <inheritdoc/>
        public void DisconnectBusEvent(IBusCommunicationCallbacks callbackProvider)
        {
            callbackProviders.Remove(callbackProvider);
        }

        private sealed class TriggerCommand : ITriggerCommand
        {
            public TriggerCommand(SimulationTime executionTime)
            {
                ExecutionTime = executionTime;
            }

            public SimulationTime ExecutionTime { get; }

            public void Execute()
            {
                Console.WriteLine($"Trigger executed at {ExecutionTime.Seconds} s");
            }
        }
    }
}
