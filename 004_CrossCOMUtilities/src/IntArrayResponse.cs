/*
 * An integer array response that passes its value, both transaction IDs and the error number and
 * message to ResponseWithValue<int[]>.
 */
using System;

namespace CrossCOM.Utilities
{
    public class IntArrayResponse : ResponseWithValue<int[]>
    {
        public IntArrayResponse(int[] value, int clientTransactionID, int serverTransactionID, string method, int errorNumber, string errorMessage, Exception driverException)
            : base(value, clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {

        }
    }
}
