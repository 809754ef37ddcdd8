/*
 * Declares a parameterless delegate type for handlers to be told of a connection error.
 */
using System.Windows.Forms;
using Jalrobex.Cross.Utilities;

namespace ASCOM.FocusLynx.SetupDialog
{
    public delegate void ConnectionError();
    
}
