/*
 * Carries a result. CustomerNumber is a non-nullable long that stays zero if never set. Order and
 * delivery note numbers are nullable, so either can be absent. IsNewCreated is a flag alongside
 * them.
 */
using System.ComponentModel.DataAnnotations;
using OBDALIA.Mobile.ViewModels.Attributes;
using OBDALIA.Mobile.ViewModels.Models.Global;
using static OBDALIA.Mobile.ViewModels.Attributes.ComboBoxSelectorAttribute;

namespace OBDALIA.Mobile.ViewModels.Models.OrderProcessing.Basket
{
    public class SuccessModel : BaseModel
    {
        [DisplayTranslated(90, "Kundennummer")]
        public long CustomerNumber { get; set; }

        [DisplayTranslated(152, "Auftragsnummer")]
        public long? OrderNumber { get; set; }

        [DisplayTranslated(479, "Lieferscheinnummer")]
        public long? DeliveryNoteNumber { get; set; }

        public bool IsNewCreated { get; set; }
    }
}
