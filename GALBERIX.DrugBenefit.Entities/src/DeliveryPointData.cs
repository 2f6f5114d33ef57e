/*
 * Maps a delivery point XML record with root element DP to a plain object for XmlSerializer. Each
 * property is read from, or written to, the child element named in its attribute. The repeated DPI
 * children are collected into Items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	[XmlRoot("DP", Namespace = "http://fund.example/EDW/DPES")]
	public class DeliveryPointData
	{
		private string number = null;

		[XmlElement("HCU")]
		public string ParticipantCode { get; set; }

		[XmlElement("DPNUM")]
		public string Number 
        {
            get { return number; }
            set
            {
                number = value;
            }
        }

		[XmlElement("DPSER")]
		public string Series { get; set; }

		[XmlElement("TN")]
		public string Phone { get; set; }

		[XmlElement("ZIP")]
		public string Zip { get; set; }

		[XmlElement("OKATO")]
		public string Okato { get; set; }

		[XmlElement("STRT")]
		public string Street { get; set; }

		[XmlElement("HSE")]
		public string House { get; set; }

		[XmlElement("ROOM")]
		public string Room { get; set; }

		[XmlElement("YRS")]
		public string Khoz { get; set; }

		/// <summary>
		/// Starts as an empty list, so a new object serializes with no DPI elements, and callers
		/// can add items without a null check.
		/// </summary>
		private List<DeliveryPointItemData> items = new List<DeliveryPointItemData>();
		[XmlElement("DPI")]
		public List<DeliveryPointItemData> Items
		{
			get { return items; }
			set { this.items = value; }
		}
	}
}
