/*
 * Holds one employee row, tied to its company by CompanyId, with a nullable Wage that templated
 * helpers render through CurrencyNullableDecimal.
 */
using System.ComponentModel.DataAnnotations;

namespace ClientSideValidationBug001.Models
{
    public class EmployeeModel
    {
        #region Properties

        public int EmployeeId { get; set; }

        public int CompanyId { get; set; }

        public string Name { get; set; }

        [UIHint("CurrencyNullableDecimal")]
        [DataType(DataType.Currency)]
        public decimal? Wage { get; set; }

        #endregion
    }
}
