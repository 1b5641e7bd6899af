/*
 * Form model whose purchase order number must be present for validation to accept a post.
 */
using System.ComponentModel.DataAnnotations;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;

namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    public class SetPurchaseOrderNumberModel : BaseModel
    {
        [DisplayTranslated(118, "Bestellnummer")]
        [Required]
        public string PurchaseOrderNumber { get; set; }
    }
}
