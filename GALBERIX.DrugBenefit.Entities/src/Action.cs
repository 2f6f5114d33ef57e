using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
	[TableMap("[gtbenefit].[Действие]")]
	[DataContract]
	public class Action : Directory<Action>
	{
		[DataMember]
		[FieldMap("id")]
		private int _id;
		public override object Identifier
		{
			get
			{
				// The identifier is boxed, so each read returns a new object; compare with Equals.
				return _id;
			}
		}

		/// <summary>
		/// Код
		/// </summary>
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Название группы действий
		/// </summary>
		private string _groupName;

		/// <summary>
		/// Название группы действий
		/// </summary>
		[Field("Группа")]
		public string GroupName
		{
			// GroupName and ActiveForRole have no FieldMap or DataMember, so they are filled
			// locally and not sent over the data contract.
			get { return _groupName; }
			set { _groupName = value; }
		}

		/// <summary>
		/// Флаг активности действия для роли
		/// </summary>
		private bool _activeForRole;

		/// <summary>
		/// Флаг активности действия для роли
		/// </summary>
		[Field("Активно", true)]
		public bool ActiveForRole
		{
			get { return _activeForRole; }
			set { _activeForRole = value; }
		}

		[FieldMap("Наименование")]
		[DataMember]
		private string _name;

		[Field("Действие")]
		public string Name
		{
			// Read-only; the value comes only from the mapped field.
			get { return _name; }
		}
	}
}
