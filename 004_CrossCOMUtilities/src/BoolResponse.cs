/*
 * A boolean response that passes its value, both transaction IDs and the error number and message
 * to ResponseWithValue<bool>.
 */
using System;

namespace CrossCOM.Utilities
{
    public class BoolResponse : ResponseWithValue<bool>
    {
        public BoolResponse(bool value, int clientTransactionID, int serverTransactionID, string method, int errorNumber, string errorMessage, Exception driverException)
            : base(value, clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {

        }
    }
}
