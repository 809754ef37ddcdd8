using ASCOM.DeviceInterface;
using System.Runtime.InteropServices;
using ASCOM.FocusLynx.SetupDialog;

using ASCOM.Utilities;

using CrossCOM.Focuser.API;
using System.Reflection;

namespace ASCOM.FocusLynx.Focuser1
{
    //
    // The ClassInterface/None attribute prevents an empty interface called
    // _Focuser from being created and used as the [default] interface
    //
    /// <summary>
    /// ASCOM Focuser Driver for FocusLynx.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Focuser : BaseFocuser, IFocuserV3
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Focuser"/> class.
        /// Must be public for COM registration.
        /// </summary>
        public Focuser(int hubID) : base(hubID, Focusers.Focuser1)
        {
            
        }

        /// <summary>
        /// Public constructor with no parameters for COM compatibility and for ProgID only requests where no hub ID is included.
        /// </summary>
        public Focuser() : base(1, Focusers.Focuser1)
        {
            //Retrieve the HubID from the custom attribute (which allows us to pass specific ProgID-based settings to the constructor)
            var hubIDFromAttribute = this.GetType().GetCustomAttribute<HubIDAttribute>(false);
            // A missing attribute yields null, so the fallback keeps the driver on hub 1 rather
            // than failing when created by ProgID alone.
            // The base constructor already ran with hub 1, so this overwrite is what applies the
            // attribute's hub number to the instance.
            HubID = hubIDFromAttribute?.HubID ?? 1; //Use the HubID attribute if available - fall back to the default of 1 for COM compatibility.
        }

        #region Custom Actions for IFocuserV2 - Not Mandatory

        public void SetupDialog()
        {
            // The 1 selects the first focuser in the dialog and must stay matched to
            // Focusers.Focuser1 passed to the base.
            using (var form = new InterfaceSetup(HubID, 1))
            {
                // Shown modally; the using block disposes the form once the user closes it.
                form.ShowDialog();
            }
        }
        #endregion
    }
}
