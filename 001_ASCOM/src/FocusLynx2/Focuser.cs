using System;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using ASCOM.FocusLynx;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ASCOM.FocusLynx2
{
    //
    // Your driver's DeviceID is ASCOM.FocusLynx2.Focuser
    //
    // The Guid attribute sets the CLSID for ASCOM.FocusLynx2.Focuser
    // The ClassInterface/None attribute prevents an empty interface called
    // _Focuser from being created and used as the [default] interface
    //

    /// <summary>
    /// ASCOM Focuser Driver for FocusLynx_20.
    /// </summary>
    [Guid("FC6C5739-E66A-4C9F-8077-39DBA6C6534E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ServedClassName("FocusLynx Focuser 2")]
    [ProgId("ASCOM.FocusLynx2.Focuser")]
    [ComVisible(true)]
    public class Focuser : FocusLynx.Focuser2.Focuser, ASCOM.DeviceInterface.IFocuserV3
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Focuser"/> class.
        /// Must be public for COM registration.
        /// </summary>
        public Focuser() : base(0)
        {
        }

        //Finalizer, used to clean up resources when the object is being garbage collected.
        ~Focuser()
        {
        }
    }
}
