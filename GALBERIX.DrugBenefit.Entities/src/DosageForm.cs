/*
 * Holds one dosage-form directory record and tracks edits through the inherited Saved flag. The
 * Name and Deleted setters clear Saved only when the value really changes, while the Id setter
 * never touches it. Save checks the name, writes the record through DataProxy with the current
 * user's id, and then sets Saved back to true.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GALBERIX.ValidationErrors;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("[gtbenefit].[Лекарственная_форма]")]
    [Cacheable(3600)]//1 час
    public class DosageForm : Directory<DosageForm>
    {
        [DataMember]
        [FieldMap("id")]
        private Int32? _id;
        [DataMember]
        [FieldMap("Наименование")]
        private String _name;
        [FieldMap("deleted")]
        [DataMember]
        private bool _deleted;

        public override object Identifier
        {
            get { return _id; }
        }

        public Int32? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public String Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    Saved = false;
                }
            }
        }

        public DosageForm(IBenefitProxy proxy)
            : base(proxy)
        { }
        public DosageForm() { }

        public void Save()
        {
            // The check runs before any proxy call, so a null or empty name never reaches storage
            // and Saved stays false.
            if (string.IsNullOrEmpty(_name))
                throw new BusinessLogicException("Не задано наименование");

            // On a first save the id comes from the proxy's return value. Later saves ignore that
            // return and keep the existing id.
            if (!_id.HasValue)
                _id = DataProxy.SaveDosageForm(this, DrugBenefit.Entities.User.Instance.UserId);
            else
                DataProxy.SaveDosageForm(this, DrugBenefit.Entities.User.Instance.UserId);

            Saved = true;
        }

        public bool Deleted
        {
            get { return _deleted; }
            set
            {
                if (_deleted != value)
                {
                    _deleted = value;
                    Saved = false;
                }
            }
        }
    }
}
