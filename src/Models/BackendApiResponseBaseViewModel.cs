/*
 * Empty base shared by the backend reply models.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models
{
    public abstract class BackendApiResponseBaseViewModel
    {

    }
}
