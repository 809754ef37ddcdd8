// Stand-in for the ASCOM Platform's device interfaces: ASCOM.DeviceInterface.IFocuserV3 and the
// ASCOM.Standard.Interfaces.IFocuserV3 name.
using System.Collections;

namespace ASCOM.DeviceInterface
{
    public interface IFocuserV3
    {
        bool Connected { get; set; }
        string Description { get; }
        string DriverInfo { get; }
        string DriverVersion { get; }
        short InterfaceVersion { get; }
        string Name { get; }
        ArrayList SupportedActions { get; }
        string Action(string actionName, string actionParameters);
        void CommandBlind(string command, bool raw);
        bool CommandBool(string command, bool raw);
        string CommandString(string command, bool raw);
        void Dispose();
        void SetupDialog();
        bool Absolute { get; }
        void Halt();
        bool IsMoving { get; }
        bool Link { get; set; }
        int MaxIncrement { get; }
        int MaxStep { get; }
        void Move(int position);
        int Position { get; }
        double StepSize { get; }
        bool TempComp { get; set; }
        bool TempCompAvailable { get; }
        double Temperature { get; }
    }
}

namespace ASCOM.Standard.Interfaces
{
    public interface IFocuserV3 : ASCOM.DeviceInterface.IFocuserV3 { }
}
