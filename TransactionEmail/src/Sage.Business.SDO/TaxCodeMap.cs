using AccountsData;

namespace Sage.Business.SDO
{
    /// <summary>
    /// One tax code of the accounts with the tax category it is mapped to; the categories of codes 0 to 99,
    /// one character each in code order, make up the VAT mapping.
    /// </summary>
    public class TaxCodeMap
    {
        public enum eMappingType
        {
            Standard,
            Zero,
            Exempt,
            Lower,
            Higher,
            OutsideScope
        }

        /// <summary>The tax category code of each eMappingType, in the enum's order.</summary>
        private const string MappingCodes = "SZELHO";

        public TaxCodeMap(int taxCode, string vatMapping, SDOSetup sdoSetup)
        {
            TaxCode accountsCode = sdoSetup.GetTaxCode(taxCode);
            Code = taxCode;
            Rate = accountsCode.Rate;
            Description = accountsCode.Description;
            IsInUse = accountsCode.InUse;
            IsECSale = accountsCode.ECSale;
            IsECPurchase = accountsCode.ECPurchase;

            // A mapping too short for this code, or holding an unknown character, falls back to the
            // category the rate suggests.
            int mapped = (vatMapping != null && vatMapping.Length > taxCode) ? MappingCodes.IndexOf(vatMapping[taxCode]) : -1;
            MapType = mapped >= 0 ? (eMappingType)mapped : (Rate > 0 ? eMappingType.Standard : eMappingType.Zero);
        }

        public int Code { get; private set; }
        public decimal Rate { get; private set; }
        public bool IsInUse { get; private set; }
        public bool IsECSale { get; private set; }
        public bool IsECPurchase { get; private set; }
        public string Description { get; private set; }
        public eMappingType MapType { get; set; }

        /// <summary>The tax category code of MapType, one character of the VAT mapping.</summary>
        public char MappingCode
        {
            get { return MappingCodes[(int)MapType]; }
        }
    }

    /// <summary>
    /// A tax code offered in a list: its number and display text.
    /// </summary>
    public class TaxRate
    {
        public TaxRate(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; private set; }
        public string Description { get; private set; }
    }
}
