using ASCOM.FocusLynx;
using ASCOM.FocusLynx.Focuser1;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace ASCOM.FocusLynx1
{
    //
    // Your driver's DeviceID is ASCOM.FocusLynx.Focuser
    //
    // The Guid attribute sets the CLSID for ASCOM.FocusLynx.Focuser
    // The ClassInterface/None attribute prevents an empty interface called
    // _Focuser from being created and used as the [default] interface
    //

    [Guid("79c99cb9-f1a9-4558-8b6f-0e5dd9c4f05d")]
    [ServedClassName("FocusLynx Focuser 1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("ASCOM.FocusLynx.Focuser")]
    [ComVisible(true)]
    public class Focuser : ASCOM.FocusLynx.Focuser1.Focuser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Focuser"/> class.
        /// Must be public for COM registration.
        /// </summary>
        public Focuser() : base(0)
        {
        }

        /// <summary>
        /// Finalizer, used to clean up resources when the object is being garbage collected.
        /// </summary>
        ~Focuser()
        {
        }
    }
}
