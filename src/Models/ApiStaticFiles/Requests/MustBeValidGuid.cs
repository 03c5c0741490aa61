/*
 * Validation attribute that accepts null or any value whose ToString() result parses as a Guid,
 * and rejects every other value.
 */
using System.ComponentModel.DataAnnotations;

namespace Cirrus.Core.Models.ApiStaticFiles.Requests;

public class MustBeValidGuid : ValidationAttribute
{
    public MustBeValidGuid()
        : base("Guid invalide.")
    {
    }

    protected override System.ComponentModel.DataAnnotations.ValidationResult IsValid(object value, ValidationContext validationContext)
    {
        if (value != null && !Guid.TryParse(value.ToString(), out _))
        {
            // The message is formatted with the display name; an ErrorMessage set where the
            // attribute is applied replaces the "Guid invalide." default.
            return new ValidationResult(FormatErrorMessage(validationContext.DisplayName));
        }

        return System.ComponentModel.DataAnnotations.ValidationResult.Success;
    }
}
