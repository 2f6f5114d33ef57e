/*
 * Holds one drug group's totals for the summary order grid: the ordered quantity, remains, price,
 * the quantity already in purchases, the quantity about to go into a purchase, and a selection
 * flag.
 */
namespace Client
{
    internal class DrugGroupSummary
    {
        public int GroupId { get; set; }

        public int PhGroup665Id { get; set; }

		public decimal Count { get; set; }

		public decimal Remains { get; set; }
		
		public decimal Price { get; set; }
		
		public decimal CountInPurchases { get; set; }

		private decimal _countToPurchases;
		public decimal CountToPurchases
		{
			get { return _countToPurchases; }
			set 
			{ 
				_countToPurchases = value; 
			}
		}

		public bool Selected { get; set; }

		public bool IsValid
		{
			get
			{
				// Example: with Count 10 and CountInPurchases 6, CountToPurchases may range from 0
				// to 4; a value of 5 or -1 is invalid.
				if( CountInPurchases + CountToPurchases > Count || CountToPurchases < 0 )
					return false;
				return true;
			}
		}
    }
}
