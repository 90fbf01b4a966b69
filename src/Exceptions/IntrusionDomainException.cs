/*
 * Domain-specific exception type with the three standard Exception constructors, each passing its
 * message and inner exception straight to the base class.
 */
using System;

namespace Ixdalin.Intrusion.Domain.Exceptions
{
    /// <summary>
    /// <para>Exception type for the Intrusion domain exceptions.</para>
    /// </summary>
    public class IntrusionDomainException : Exception
    {
        public IntrusionDomainException()
        {
        }

        public IntrusionDomainException(string message)
            : base(message)
        {
        }

        public IntrusionDomainException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
