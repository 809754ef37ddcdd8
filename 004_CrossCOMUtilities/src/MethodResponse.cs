/*
 * A response with no Value that passes only the transaction IDs and the error number and message
 * to Response.
 */
using System;

namespace CrossCOM.Utilities
{
    public class MethodResponse : Response
    {
        public MethodResponse(int clientTransactionID, int serverTransactionID, string method, int errorNumber, string errorMessage, Exception driverException)
            : base(clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {

        }
    }
}
