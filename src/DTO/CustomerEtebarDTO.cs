/*
 * Holds figures for one customer, keyed by CustomerId: Etebar, the FactOutOfEtebar flag,
 * FirstBedBes and Mandeh. The decimals default to 0 and the flag to false. Values are only stored:
 * Mandeh is not derived from FirstBedBes or any other member, so callers must supply consistent
 * numbers.
 */
namespace WebService1.DTO

{
    public class CustomerEtebarDTO
    {
        int _CustomerId;
        decimal _Etebar;
        bool _FactOutOfEtebar;
        decimal _FirstBedBes;
        decimal _Mandeh;

        public int CustomerId
        {
            get { return _CustomerId; }
            set { _CustomerId = value; }
        }

        public decimal Etebar
        {
            get { return _Etebar; }
            set { _Etebar = value; }
        }

        public bool  FactOutOfEtebar
        {
            get { return _FactOutOfEtebar; }
            set { _FactOutOfEtebar = value; }
        }

        public decimal FirstBedBes
        {
            get { return _FirstBedBes; }
            set { _FirstBedBes = value; }
        }

        public decimal Mandeh
        {
            get { return _Mandeh; }
            set { _Mandeh = value; }
        }
    }
}
