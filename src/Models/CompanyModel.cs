/*
 * Holds one company's editable details, with Profits left null when no amount is set.
 */
using System.ComponentModel.DataAnnotations;

namespace ClientSideValidationBug001.Models
{
    public class CompanyModel
    {
        #region Properties

        public int CompanyId { get; set; }

        public string Name { get; set; }
        
        public string Address { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// MVC templated helpers render this property with the CurrencyNullableDecimal template.
        /// </summary>
        [DataType(DataType.Currency)]
        [UIHint("CurrencyNullableDecimal")]
        public decimal? Profits { get; set; }

        #endregion
    }
}
