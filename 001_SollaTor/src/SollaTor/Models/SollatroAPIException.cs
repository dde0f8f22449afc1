/*
 * Exception for API failures. It is built either from an Error reply or from a plain message, and
 * it exposes the Error's fields through lowercase properties next to the inherited Message.
 */
using System;

namespace SollaTor.Models
{
    public class SollatroAPIException : Exception
    {
        /// <summary>
        /// Set only by the Error constructor, and left null when the string constructor is used.
        /// </summary>
        private Error _error;

        /// <summary>
        /// Set only by the string constructor.
        /// </summary>
        private string _message;

        public SollatroAPIException(Error error) : base(error.message)
        {
            _error = error;
        }

        public SollatroAPIException( string message ) : base(message)
        {
            _message = message;
        }

        /// <summary>
        /// type, code and result_code read from the wrapped Error, and are null when there is none.
        /// </summary>
        public string type
        {
            get { return _error != null ? _error.type : null; }
        }

        /// <summary>
        /// Returns the Error's message when one was wrapped, otherwise the string that was passed
        /// in. Either way Exception.Message already holds the same text, because both constructors
        /// pass it to base.
        /// </summary>
        public string message
        {
            get { return _error != null ? _error.message : _message; }
        }

        public string code
        {
            get { return _error != null ? _error.code : null; }
        }

        public string result_code
        {
            get { return _error != null ? _error.result_code : null; }
        }
    }
}
