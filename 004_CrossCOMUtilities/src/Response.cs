namespace CrossCOM.Utilities
{
    /// <summary>
    /// Base AlpacaResponse Object for all responses
    /// </summary>
    public class Response
    {
        /// <summary>
        /// The parameterless constructor leaves both transaction numbers and ErrorNumber at 0 and
        /// ErrorMessage null, so a new object reads as "no error".
        /// </summary>
        public Response()
        {
        }
        /// <summary>
        /// The values are copied unchanged; nothing here checks that a nonzero ErrorNumber has a
        /// message.
        /// </summary>
        public Response(int clientTransactionID, int serverTransactionID, int errorNumber, string errorMessage)
        {
            ClientTransactionID = clientTransactionID;
            ServerTransactionID = serverTransactionID;
            ErrorNumber = errorNumber;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Client assigned Transaction Sequence Number
        /// </summary>
        public int ClientTransactionID { get; set; }

        /// <summary>
        /// Server assigned Transaction Sequence Number
        /// </summary>
        public int ServerTransactionID { get; set; }

        /// <summary>
        /// 0 == No Error, Anything else is an Server ErrorNumber value
        /// </summary>
        public int ErrorNumber { get; set; }

        /// <summary>
        /// Description of the ErrorNumber of this Response
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// AlpacaResponse with generic Value of type T
    /// </summary>
    /// <typeparam name="T">Type of of value response</typeparam>
    public class ResponseWithValue<T> : Response
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create the object; Value then starts at
        /// default(T).
        /// </summary>
        public ResponseWithValue()
        {
        }
        /// <summary>
        /// Create an AlpacaResponse object
        /// with a specific value object type
        /// </summary>
        /// <param name="value">Value in response object</param>
        /// <param name="clientTransactionID">ClientTransactionID</param>
        /// <param name="serverTransactionID">ServerTransactionID</param>
        /// <param name="errorNumber">Error number, if any</param>
        /// <param name="errorMessage">Error message</param>
        public ResponseWithValue(T value, int clientTransactionID, int serverTransactionID, int errorNumber, string errorMessage) : base(clientTransactionID, serverTransactionID, errorNumber, errorMessage)
        {
            // The value is stored as given; for array types the caller's array is kept, not
            // copied.
            Value = value;
        }

        /// <summary>
        /// Value of the AlpacaResponse object
        /// </summary>
        public T Value { get; set; }
    }
}
