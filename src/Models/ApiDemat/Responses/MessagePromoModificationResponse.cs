namespace Cirrus.Core.Models.ApiDemat.Responses;

/// <summary>
/// Requête de réponse à la modification d'un message promo
/// </summary>
public class MessagePromoModificationResponse : BackendApiResponseBaseViewModel
{
    public MessagePromoModificationResponse()
    {
    }
}
