using System;

namespace Almenix.Opr.Core
{
    [Serializable()]
    public class OrcaException : System.Exception
    {
        public OrcaException() : base() { }
        public OrcaException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the OrcaException class.
        /// </summary>
        /// <param name="message">Error Message</param>
        /// <param name="errorCode">Error Code</param>
        public OrcaException(string message, string errorCode) : base(message) 
        { 
            // Message comes first here; a call with the two arguments swapped still compiles,
            // since both are strings.
            ErrorCode = errorCode;   
        }

        /// <summary>
        /// Initializes a new instance of the OrcaException class.
        /// </summary>
        /// <param name="message">Error Message</param>
        /// <param name="errorCode">Error Code</param>
        /// <param name="userFriendlyMessage">Frindly User Message</param>
        public OrcaException(string errorCode, string message, string userFriendlyMessage)
            : this(message, errorCode)
        {
            // This overload takes errorCode first and message second, the reverse of the
            // two-string overload it chains to.
            ErrorCode = errorCode;
            UserFriendlyMessage = userFriendlyMessage;
        }



        public OrcaException(string message, System.Exception inner) : base(message, inner) { }

        #region Private Members

        /// <summary>
        /// Both stay null unless a constructor taking them or the setters assign them.
        /// </summary>
        private string _errorCode;
        private string _userFriendlyMessage;

        #endregion

        #region Properties

        public string ErrorCode { get { return _errorCode; } set { _errorCode = value; } }
        public string UserFriendlyMessage { get { return _userFriendlyMessage; } set { _userFriendlyMessage = value; } }

        #endregion
    }
}
