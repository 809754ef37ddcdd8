/*
 * A double-valued response that passes its value, both transaction IDs and the error number and
 * message to ResponseWithValue<double>.
 */
using System;

namespace CrossCOM.Utilities
{
     public class DoubleResponse: ResponseWithValue<double>
    {
         public DoubleResponse(double value, int clientTransactionID, int serverTransactionID, string method, int errorNumber, string errorMessage, Exception driverException)
            : base(value, clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {

        }
    }
}
