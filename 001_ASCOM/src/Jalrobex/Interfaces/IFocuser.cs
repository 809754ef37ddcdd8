using System.Collections;

namespace Jalrobex.Interfaces
{
    /// <summary>
    /// One focuser of a hub, as the driver, the Alpaca server and the Commander see it.
    /// Hub-specific requests (sync, temp comp presets, firmware version...) go through Action.
    /// </summary>
    public interface IFocuser
    {
        bool Connected { get; set; }
        string Description { get; }
        string DriverInfo { get; }
        string DriverVersion { get; }
        short InterfaceVersion { get; }
        /// <summary>
        /// The name the hub and the chooser show for this focuser.
        /// </summary>
        string FriendlyName { get; }
        /// <summary>
        /// The name given to the focuser on the hub.
        /// </summary>
        string Nickname { get; }
        /// <summary>
        /// The two-letter device type code; "ZZ" when none is set.
        /// </summary>
        string DeviceType { get; }
        ArrayList SupportedActions { get; }
        string Action(string actionName, string actionParameters);
        void CommandBlind(string command, bool raw);
        bool CommandBool(string command, bool raw);
        string CommandString(string command, bool raw);
        void SetupDialog();

        bool Absolute { get; }
        bool IsMoving { get; }
        int MaxIncrement { get; }
        int MaxStep { get; }
        int Position { get; }
        /// <summary>
        /// Microns per step.
        /// </summary>
        double StepSize { get; }
        bool TempComp { get; set; }
        bool TempCompAvailable { get; }
        /// <summary>
        /// Degrees Celsius.
        /// </summary>
        double Temperature { get; }
        void Move(int position);
        void Halt();

        bool CanHome { get; }
        bool IsHomed { get; }
        bool IsHoming { get; }
        void Home();
        /// <summary>
        /// Moves to the middle of the travel.
        /// </summary>
        void Center();
    }
}
