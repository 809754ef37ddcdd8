// Stand-in for the ASCOM Platform's exceptions (ASCOM namespace): only those the driver throws.
using System;

namespace ASCOM
{
    /// <summary>
    /// Unlike the platform's DriverException, no constructor here takes an error number and there
    /// is no Number property.
    /// </summary>
    public class DriverException : Exception
    {
        public DriverException() { }
        public DriverException(string message) : base(message) { }
        public DriverException(string message, Exception inner) : base(message, inner) { }
    }

    public class NotConnectedException : DriverException
    {
        public NotConnectedException(string message) : base(message) { }
    }

    public class ActionNotImplementedException : DriverException
    {
        public ActionNotImplementedException(string action) : base("Action " + action + " is not implemented in this driver.") { }
    }

    public class MethodNotImplementedException : DriverException
    {
        public MethodNotImplementedException(string method) : base(method + " is not implemented in this driver.") { }
    }

    public class PropertyNotImplementedException : DriverException
    {
        public PropertyNotImplementedException(string property, bool accessorSet) : base("Property " + property + (accessorSet ? " write" : " read") + " is not implemented in this driver.") { }
    }
}
