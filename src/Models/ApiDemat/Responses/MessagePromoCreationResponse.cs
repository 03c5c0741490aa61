namespace Cirrus.Core.Models.ApiDemat.Responses;

/// <summary>
/// Requête de réponse à la création d'un message promo
/// </summary>
public class MessagePromoCreationResponse : BackendApiResponseBaseViewModel
{
    public MessagePromoCreationResponse()
    {
    }
}
