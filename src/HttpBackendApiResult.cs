/*
 * Envelope for a backend API reply: a success flag, error, warning and info message lists, a time
 * string, and, in the generic subclass, a typed payload.
 */
using System;

namespace Cirrus.Core
{
    public class HttpBackendApiResult<T> : HttpBackendApiResult
        where T : class, new()
    {
        public T data { get; set; }
    }

    public class HttpBackendApiResult
    {
        public bool success { get; set; }
        public string[] errors { get; set; }
        public string[] warnings { get; set; }
        public string[] infos { get; set; }

        /// <summary>
        /// Filled from the local clock when the object is built; deserialization replaces it
        /// whenever the JSON carries atUtc.
        /// </summary>
        public string atUtc { get; set; } = DateTime.UtcNow.ToString();
    }
}
