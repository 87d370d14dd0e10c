/*
 * Exception signalling that an IRB request got no response, with the usual message,
 * inner-exception and serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace GARRIVAN.Irb
{
    public class IrbNoResponseException : ApplicationException
    {
        private IrbMessage _request;

        public IrbNoResponseException(string message)
            : base(message)
        {
        }

        public IrbNoResponseException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        protected IrbNoResponseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        /// <summary>
        /// Returns whatever _request holds; there is no setter.
        /// </summary>
        public IrbMessage Request
        {
            get { return _request; }

        }

    }
}
