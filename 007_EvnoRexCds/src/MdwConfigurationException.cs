/*
 * Exception for configuration errors, built from a message and optionally an inner cause.
 */
using System;

namespace EvnoRex.Cds
{
    public class MdwConfigurationException : Exception
    {
        public MdwConfigurationException(string msg) : base(msg) {}
        public MdwConfigurationException(string msg, Exception cause) : base(msg, cause) {}
    }
}
