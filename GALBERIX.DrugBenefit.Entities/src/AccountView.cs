/*
 * Exposes one row of the account view as a serializable, read-only entity. Each private field is
 * filled from the view column named in its FieldMap, and the public properties only return those
 * fields.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    /// <summary>
    /// Read-only user account view, cached for only 5 seconds so that account changes show up
    /// quickly.
    /// </summary>
    [DataContract]
    [TableMap("[gtbenefit].[VW_Account]")]
    [Cacheable(5)]//5 cекунд
    public class AccountView : Directory<AccountView>
    {
        [DataMember]
        [FieldMap("id")]
        private Guid? _id;
        [DataMember]
        [FieldMap("Имя пользователя")]
        private string _userLogin;
        [FieldMap("Удален")]
        [DataMember]
        private bool _deleted;
        [DataMember]
        [FieldMap("Fio")]
        private String _fio;
        [DataMember]
        [FieldMap("OrganizationName")]
        private String _organizationName;

        /// <summary>
        /// Identifier boxes the nullable Guid, so it is null for an instance built by the
        /// parameterless constructor and never filled.
        /// </summary>
        public override object Identifier
        {
            get { return _id; }
        }

        public Guid? Id
        {
            get { return _id; }
        }

        /// <summary>
        /// UserLogin, Fio and OrganizationName carry Field attributes with their own labels, while
        /// Id and Deleted have none.
        /// </summary>
        [Field("Имя пользователя")]
        public string UserLogin
        {
            get { return _userLogin; }
        }

        public bool Deleted
        {
            get { return _deleted; }
        }

        [Field("ФИО")]
        public String Fio
        {
            get { return _fio; }
        }

        [Field("Организация")]
        public String OrganizationName
        {
            get { return _organizationName; }
        }

        public AccountView()
        {
        }
    }
}
