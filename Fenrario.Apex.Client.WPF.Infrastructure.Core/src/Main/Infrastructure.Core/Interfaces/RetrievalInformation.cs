/*
 * A mutable set of retrieval flags plus an error outcome; every property is independent, so
 * setting Exception does not set ErrorOccurred.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public class RetrievalInformation
    {
        public bool ErrorOccurred { get; set; }

        public Exception Exception { get; set; }

        public bool UseSessionCache { get; set; }

        public bool FailSilentlyOnMemoryBufferOverflowException { get; set; }

        public bool SetPrimaryTaskExpression { get; set; }

        public bool IsPrimaryTask { get; set; }
    }
}
