/*
 * Exception wrapping a causing exception; its constructor takes the inner exception before the
 * message.
 */
using System;

namespace GARRIVAN.Domain.Exceptions
{
    public class NoPrimaryNetDevicesException : Exception
    {
        public NoPrimaryNetDevicesException(Exception exception, String message) : base(message, exception) { }
    }
}
