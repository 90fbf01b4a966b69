using System;
using System.Collections.Generic;
using System.Net;

namespace Ixdalin.Intrusion.Domain.Common
{
    /// <summary>
    /// Represents the operation result in easy-understandable format.
    /// </summary>
    public class OperationResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationResult"/> class.
        /// </summary>
        public OperationResult()
        {
            // Entities is get-only, so callers add to this list instead of replacing it.
            Entities = new List<Entity>();
        }

        /// <summary>
        /// <para>Checks if operation has succeeded or not.</para>
        /// <para>NOTE:</para>
        /// <para> The operation considered successful if Exception is null and error code <see cref="ErrorCode"/>
        /// is in range [200-300[.</para>
        /// </summary>
        public bool Success => Exception == null && ErrorCode >= (int)HttpStatusCode.OK && ErrorCode < (int)HttpStatusCode.Ambiguous;

        /// <summary>
        /// <para>Error code denoting the operation result.</para>
        /// <para>The value is in range as defined in http://www.restapitutorial.com/httpstatuscodes.html.</para>
        /// </summary>
        public int ErrorCode { get; set; }

        /// <summary>
        /// <para>The exception thrown when the operation is not successful.</para>
        /// <para>NOTE:</para>
        /// The exception is null when the operation is successful.
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// The list of entities on returned on query result.
        /// </summary>
        public List<Entity> Entities { get; }

        /// <summary>
        /// Gets a default success operation result.
        /// </summary>
        public static OperationResult SuccessResult => new OperationResult()
        {
            ErrorCode = (int)HttpStatusCode.OK,
            Exception = null,
        };

        /// <summary>
        /// Gets a operation result that denotes a failed operation.
        /// </summary>
        /// <param name="code">
        /// <para>The code to be set in operation result denoting the failure.</para>
        /// <para>NOTE:</para>
        /// The value must be in range defined in http://www.restapitutorial.com/httpstatuscodes.html.
        /// </param>
        /// <param name="exception">The exception to be set with operation result.</param>
        public static OperationResult FailureResult(HttpStatusCode code, Exception exception)
        {
            // Only codes of 400 and up count as failures; for example, 302 throws, while 404 and
            // 500 are accepted.
            if (code < HttpStatusCode.BadRequest)
            {
                throw new ArgumentOutOfRangeException(nameof(code));
            }

            return new OperationResult()
            {
                ErrorCode = (int)code,
                Exception = exception
            };
        }

        /// <summary>
        /// Gets a operation result that denotes a failed operation.
        /// </summary>
        /// <param name="code">
        /// <para>The code to be set in operation result denoting the failure.</para>
        /// The value must be in range defined in http://www.restapitutorial.com/httpstatuscodes.html.
        /// </param>
        /// <param name="exceptionMessage">The message for exception which will be set with operation result.</param>
        public static OperationResult FailureResult(HttpStatusCode code, string exceptionMessage)
        {
            // Wraps the message in a plain Exception, so Success is false even if the code check
            // were passed.
            return FailureResult(code, new Exception(exceptionMessage));
        }
    }
}
