/*
 * Defines an exception type that carries only a message, passed on to Exception.
 */
using System;

namespace melveFen.Workflows.Core
{
    public class WorkflowPropertyException : Exception
    {
        /// <inheritdoc />
        public WorkflowPropertyException(string message) : base(message) {}
    }
}
