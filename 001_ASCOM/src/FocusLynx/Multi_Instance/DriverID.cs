/*
 * Holds one driver's focuser, index and COM class GUID, all set once at construction, and derives
 * its ProgID and display name from them.
 */
using System;
using ASCOM.FocusLynx.Multi_Instance;

namespace ASCOM.FocusLynx.Multi_Instance
{
    internal class DriverID
    {
        internal DriverID(DriverFor foc, int index, Guid guid)

        {

            this.Focuser = foc;

            this.Index = index;

            this.DriverGuid = guid;

        }



        public DriverFor Focuser { get; private set; }

        public int Index { get; private set; }

        /// <summary>
        /// The ProgID SharedResources.UpdateNames registers: index 2 (hub 1, focuser 1) gives
        /// "ASCOM.FocusLynx3.Focuser".
        /// </summary>
        public string ProgID { get { return string.Format("ASCOM.FocusLynx{0}.Focuser", Index + 1); } }

        /// <summary>
        /// Each hub spans two indexes: 0 and 1 give hub 1, and 3 gives Math.Floor(1.5)+1 = 2; the
        /// focuser number comes from Focuser.
        /// </summary>
        public string ServedClassName { get { return string.Format("FocusLynx Hub {0} Focuser {1}", (int)( Math.Floor( Index/2.0)+1), (int)Focuser); } }

        public Guid DriverGuid { get; private set; }



    }
}
