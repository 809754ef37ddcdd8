/*
 * Serves the focuser HTTP API. Each action looks up a focuser by device number through HubStorage,
 * reads a property or forwards a call, and wraps the value in a typed response object. Every
 * device call sits in a try block, and an exception is captured and handed to the response instead
 * of propagating, so the request completes with the type's default value (false, 0 or null). Each
 * response echoes the client's transaction ID and adds a server transaction ID from one shared
 * counter. GET and PUT handlers share routes such as connected and tempcomp, and Web API tells
 * them apart by the Get and Put name prefixes.
 */
using System;
using System.IO;
using System.Web.Http;
using System.Net.Http;
using System.Net.Http.Headers;

using CrossCOM.Utilities;
using CrossCOM.FocusLynx;
using CrossCOM.Server;

namespace CrossCOM.Focuser.API
{
    public class FocuserController : ApiController
    {
        /// <summary>
        /// A route prefix string; the Route attributes below spell out their full paths.
        /// </summary>
        private const string APIRoot = "api/v1/focuser/";

        /// <summary>
        /// Web API creates a new controller for each request, so the counter must be static to keep
        /// rising across requests.
        /// </summary>
        private static int transactionID = 0;

        /// <summary>
        /// Each read returns a new ID and advances the counter: the first read increments 0 to 1
        /// and returns 0, and the next returns 1. Interlocked.Increment wraps from int.MaxValue to
        /// int.MinValue, so after that many requests the IDs turn negative.
        /// </summary>
        private static int TransactionID
        {
            get
            {
                // Atomic, so requests handled at the same time still get different IDs.
                return System.Threading.Interlocked.Increment(ref transactionID) - 1;
            }
        }

        /// <summary>
        /// Return the web page to configure the server
        /// </summary>
        [Route("setup/")]
        public HttpResponseMessage GetServerSetup()
        {
            // The relative path resolves against the process's current directory, so the server
            // must run from the folder that contains web/html. A missing file makes ReadAllText
            // throw, and that exception is not caught here.
            string fullPath = Path.Combine("web", "html", "setup.html");

            HttpResponseMessage result = new HttpResponseMessage
            {
                Content = new StringContent(File.ReadAllText(fullPath))
            };
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");

            return result;
        }

        /// <summary>
        /// Return the web page to configure the device
        /// </summary>
        [Route("setup/v1/focuser/{DeviceNumber}/setup")]
        public HttpResponseMessage GetDeviceSetup(int DeviceNumber)
        {
            // Serves the same static page whatever DeviceNumber is. As in GetServerSetup, the path
            // is relative to the current directory and read errors are not caught.
            string fullPath = Path.Combine("web", "html", "devicesetup.html");

            HttpResponseMessage result = new HttpResponseMessage
            {
                Content = new StringContent(File.ReadAllText(fullPath))
            };
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("text/html");

            return result;
        }

        /// <summary>
        /// Returns the list of supported ASCOM Alpaca API versions that are supported by this device.
        /// </summary>
        [Route("management/apiversions")]
        public IntArrayResponse GetApiVersions(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;

            // exception is never assigned, so this always reports version 1 with an empty message
            // and no exception.
            return new IntArrayResponse(new int[] { 1 }, ClientTransactionID, TransactionID, "apiversions", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/action")]
        public StringResponse PutAction(int DeviceNumber, [FromBody] Action action)
        {
            Exception exception = null;
            string output = null;

            try
            {
                // Forwards the command name and parameter string to the focuser's Action and
                // returns its text. Errors from the lookup or from the call itself both land in
                // exception.
                output = HubStorage.GetFocuser(DeviceNumber).Action(action.Command, action.Parameters);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            // Passes 0 as the error number even when exception is set, so callers see a failure
            // only through the message and exception arguments. Every handler below follows the
            // same pattern.
            return new StringResponse(output, action.ClientTransactionID, TransactionID, "Action", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/commandblind")]
        public MethodResponse PutCommandBlind(int DeviceNumber, [FromBody] Command command)
        {
            Exception exception = null;

            try
            {
                // Raw comes straight from the request body and is false when the body omits it.
                // Nothing is returned, so the reply carries only the IDs and any error.
                HubStorage.GetFocuser(DeviceNumber).CommandBlind(command.Command, command.Raw);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new MethodResponse(command.ClientTransactionID, TransactionID, "CommandBlind", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/commandbool")]
        public BoolResponse PutCommandBool(int DeviceNumber, [FromBody] Command command)
        {
            Exception exception = null;
            bool output = false;

            try
            {
                // A failed call leaves output at false, so a false value with an empty message
                // means the focuser itself answered false.
                output = HubStorage.GetFocuser(DeviceNumber).CommandBool(command.Command, command.Raw);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(output, command.ClientTransactionID, TransactionID, "CommandBool", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/commandstring")]
        public StringResponse PutCommandString(int DeviceNumber, [FromBody] Command command)
        {
            Exception exception = null;
            string output = null;

            try
            {
                // output stays null when the lookup or the call throws.
                output = HubStorage.GetFocuser(DeviceNumber).CommandString(command.Command, command.Raw);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringResponse(output, command.ClientTransactionID, TransactionID, "CommandString", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/connected")]
        public MethodResponse PutConnected(int DeviceNumber, [FromBody] ConnectedBody body)
        {
            Exception exception = null;

            // The assignment is skipped only when BlockDisconnects is on and the request asks to
            // disconnect; connect requests always go through. A skipped disconnect still returns a
            // reply with no error. Example: with the default settings (BlockDisconnects true), a
            // body with Connected=false leaves the focuser as it was.
            try
            {
                // Need to block here for some drivers as they can sometimes cause a crash
                if (!(ServerSettings.Default.BlockDisconnects && !body.Connected))
                    HubStorage.GetFocuser(DeviceNumber).Connected = body.Connected;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new MethodResponse(body.ClientTransactionID, TransactionID, "Connected", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/tempcomp")]
        public MethodResponse PutTempComp(int DeviceNumber, [FromBody] TempCompBody body)
        {
            Exception exception = null;

            try
            {
                // A body without a TempComp field binds as false and turns compensation off.
                HubStorage.GetFocuser(DeviceNumber).TempComp = body.TempComp;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new MethodResponse(body.ClientTransactionID, TransactionID, "TempComp", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/halt")]
        public MethodResponse PutHalt(int DeviceNumber, [FromBody] HaltBody body)
        {
            Exception exception = null;

            try
            {
                // The body supplies only the client's IDs, because Halt takes no arguments.
                HubStorage.GetFocuser(DeviceNumber).Halt();
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new MethodResponse(body.ClientTransactionID, TransactionID, "Halt", 0, exception?.Message ?? string.Empty, exception);
        }

        /// <summary>
        /// This handler has no [FromBody] attribute but states the verb explicitly. Web API binds a
        /// complex parameter such as MoveBody from the body by default, so the request shape
        /// matches the other PUT routes. A body without Position sends 0 to Move.
        /// </summary>
        [Route("api/v1/focuser/{DeviceNumber}/move")]
        [HttpPut]
        public MethodResponse PutMove(int DeviceNumber, MoveBody body)
        {
            Exception exception = null;

            try
            {
                HubStorage.GetFocuser(DeviceNumber).Move(body.Position);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new MethodResponse(body.ClientTransactionID, TransactionID, "Move", 0, exception?.Message ?? string.Empty, exception);
        }

        /// <summary>
        /// GET handlers take ClientTransactionID from the query string. It is -1 when the client
        /// leaves it out, and it is echoed back unchanged.
        /// </summary>
        [Route("api/v1/focuser/{DeviceNumber}/connected")]
        public BoolResponse GetConnected(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            bool value = false;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).Connected;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(value, ClientTransactionID, TransactionID, "Connected", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/description")]
        public StringResponse GetDescription(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            string value = null;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).Description;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringResponse(value, ClientTransactionID, TransactionID, "Description", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/driverinfo")]
        public StringResponse GetDriverInfo(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            string value = null;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).DriverInfo;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringResponse(value, ClientTransactionID, TransactionID, "DriverInfo", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/interfaceversion")]
        public IntResponse GetInterfaceVersion(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            int value = 0;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).InterfaceVersion;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new IntResponse(value, ClientTransactionID, TransactionID, "InterfaceVersion", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/driverversion")]
        public StringResponse GetDriverVersion(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            string value = null;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).DriverVersion;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringResponse(value, ClientTransactionID, TransactionID, "DriverVersion", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/name")]
        public StringResponse GetName(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            string value = null;

            try
            {
                // The name endpoint reports the focuser's FriendlyName.
                value = HubStorage.GetFocuser(DeviceNumber).FriendlyName;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringResponse(value, ClientTransactionID, TransactionID, "Name", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/supportedactions")]
        public StringArrayResponse GetSupportedActions(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            string[] value = null;

            try
            {
                // Converts the focuser's SupportedActions collection to a string array. If
                // SupportedActions is null, or if ToArray or the cast fails, the exception is
                // caught and value stays null.
                value = (string[])HubStorage.GetFocuser(DeviceNumber).SupportedActions.ToArray(typeof(string));
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new StringArrayResponse(value, ClientTransactionID, TransactionID, "SupportedActions", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/absolute")]
        public BoolResponse GetAbsolute(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            bool value = false;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).Absolute;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(value, ClientTransactionID, TransactionID, "Absolute", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/ismoving")]
        public BoolResponse GetIsMoving(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            bool value = false;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).IsMoving;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(value, ClientTransactionID, TransactionID, "IsMoving", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/maxincrement")]
        public IntResponse GetMaxIncrement(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            int value = 0;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).MaxIncrement;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new IntResponse(value, ClientTransactionID, TransactionID, "MaxIncrement", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/maxstep")]
        public IntResponse GetMaxStep(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            int value = 0;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).MaxStep;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new IntResponse(value, ClientTransactionID, TransactionID, "MaxStep", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/position")]
        public IntResponse GetPosition(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            int value = 0;

            try
            {
                // Read from the focuser on every request; this controller keeps no copy.
                value = HubStorage.GetFocuser(DeviceNumber).Position;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new IntResponse(value, ClientTransactionID, TransactionID, "Position", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/stepsize")]
        public DoubleResponse GetStepSize(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            double value = 0;

            try
            {
                // value stays 0 when the lookup or the read fails.
                value = HubStorage.GetFocuser(DeviceNumber).StepSize;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new DoubleResponse(value, ClientTransactionID, TransactionID, "StepSize", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/tempcomp")]
        public BoolResponse GetTempComp(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            bool value = false;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).TempComp;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(value, ClientTransactionID, TransactionID, "TempComp", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/tempcompavailable")]
        public BoolResponse GetTempCompAvailable(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            bool value = false;

            try
            {
                value = HubStorage.GetFocuser(DeviceNumber).TempCompAvailable;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new BoolResponse(value, ClientTransactionID, TransactionID, "TempCompAvailable ", 0, exception?.Message ?? string.Empty, exception);
        }

        [Route("api/v1/focuser/{DeviceNumber}/temperature")]
        public DoubleResponse GetTemperature(int DeviceNumber, int ClientID = -1, int ClientTransactionID = -1)
        {
            Exception exception = null;
            double value = 0;

            try
            {
                // A failure leaves 0, which is also a plausible temperature, so only the message
                // tells the two cases apart.
                value = HubStorage.GetFocuser(DeviceNumber).Temperature;
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            return new DoubleResponse(value, ClientTransactionID, TransactionID, "Temperature", 0, exception?.Message ?? string.Empty, exception);
        }

        /// <summary>
        /// Request body for the action route. Inside this controller the name Action refers to this
        /// class, not System.Action. ClientID and ClientTransactionID default to -1 when the body
        /// omits them.
        /// </summary>
        public class Action
        {
            public string Command { get; set; }
            public string Parameters { get; set; }
            public int ClientID { get; set; } = -1;
            public int ClientTransactionID { get; set; } = -1;
        }
        /// <summary>
        /// Adds Raw to Action's fields for the three command routes, which read Command, Raw and
        /// ClientTransactionID from it.
        /// </summary>
        public class Command : Action
        {
            public bool Raw { get; set; } = false;
        }

        /// <summary>
        /// Each PUT body repeats the -1 defaults for the client IDs, so an omitted
        /// ClientTransactionID is echoed back as -1.
        /// </summary>
        public class ConnectedBody
        {
            public bool Connected { get; set; }
            public int ClientID { get; set; } = -1;
            public int ClientTransactionID { get; set; } = -1;
        }

        public class TempCompBody
        {
            public bool TempComp { get; set; }
            public int ClientID { get; set; } = -1;
            public int ClientTransactionID { get; set; } = -1;
        }

        public class HaltBody
        {
            public int ClientID { get; set; } = -1;
            public int ClientTransactionID { get; set; } = -1;
        }

        public class MoveBody
        {
            public int Position { get; set; }
            public int ClientID { get; set; } = -1;
            public int ClientTransactionID { get; set; } = -1;
        }
    }
}
