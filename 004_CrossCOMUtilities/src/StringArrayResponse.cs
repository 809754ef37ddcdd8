/*
 * A string array response that passes its value, both transaction IDs and the error number and
 * message to ResponseWithValue<string[]>.
 */
using System;

namespace CrossCOM.Utilities
{
    public class StringArrayResponse : ResponseWithValue<string[]>
    {

        public StringArrayResponse(string[] value,int clientTransactionID, int serverTransactionID, string method, int errorNumber, string errorMessage, Exception driverException)
            : base(value, clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {
            
        }
    }
}
