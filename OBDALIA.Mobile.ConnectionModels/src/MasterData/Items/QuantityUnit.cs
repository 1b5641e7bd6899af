/*
 * Pairs a quantity unit name with its conversion factor, whose setter maps 0 to 1 so the factor
 * read back is never zero.
 */
namespace OBDALIA.Mobile.ConnectionModels.Models.Areas.MasterData.Items
{
    using System.Runtime.Serialization;

    public class QuantityUnit
    {
        private string _Value;

        [DataMember]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        private decimal _Factor = 1;

        [DataMember]
        public decimal Factor
        {
            get
            {
                return _Factor;
            }
            set
            {
                // For example, assigning 0 leaves Factor at 1, while assigning 12 stores 12.
                if (value == 0)
                    _Factor = 1;
                else
                    _Factor = value;
            }
        }
    }
}
