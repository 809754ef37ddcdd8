using System;

namespace ASCOM.FocusLynx
{
    /// <summary>
    /// The hub a driver class serves; the parameterless driver constructors read it, so a class
    /// made at run time for an added hub reaches that hub when created by ProgID alone.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class HubIDAttribute : Attribute
    {
        public int HubID { get; private set; }

        public HubIDAttribute(int hubID)
        {
            HubID = hubID;
        }
    }
}
