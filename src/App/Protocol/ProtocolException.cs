/*
 * Exception type for protocol errors, with an optional message.
 */
using System;

namespace App.Protocol
{
    class ProtocolException : Exception
    {
        public ProtocolException() : base() { }
        public ProtocolException(string msg) : base(msg) { }
    }
}
