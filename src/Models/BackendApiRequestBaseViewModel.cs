/*
 * Base for backend requests, carrying a RequestId.
 */
using System;

namespace Cirrus.Core.Models
{
    public abstract class BackendApiRequestBaseViewModel
    {
        public Guid RequestId { get; set; }

        public BackendApiRequestBaseViewModel()
        {
            // Each instance built this way gets a new random id; the other constructor lets a
            // caller reuse a known id.
            RequestId = Guid.NewGuid();
        }

        public BackendApiRequestBaseViewModel(Guid requestId)
        {
            RequestId = requestId;
        }
    }
}
