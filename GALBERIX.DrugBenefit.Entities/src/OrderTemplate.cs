/*
 * Stores an order template row (year, half-year, budget code, creation date) together with an XML
 * body that packs a list of Organization objects and DrugGroupTemplate items. Save builds the body
 * from OrgList and DrugGrpupList only while Xml is still null. It then passes the template and the
 * current user to DataProxy.SaveOrderTemplate, keeping the returned id on the first save. FromXml
 * does the reverse and unpacks the body into the two lists. Each list item is serialized by
 * DataContractSerializer and stored as text inside its own element. Unlike Address, the setters
 * here do not touch Saved.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.Serialization;
using System.IO;

namespace GALBERIX.DrugBenefit.Entities
{
    [DataContract]
    [TableMap("[gtbenefit].[OrderTemplate]")]
    public class OrderTemplate:Directory<OrderTemplate>
    {
        #region Constructors        

        public OrderTemplate()
            : base(null)
        {
        }

        public OrderTemplate(IBenefitProxy proxy) : base(proxy) { }

        #endregion
        #region Polya

        [DataMember]
        [FieldMap("id")]
        private int? _id;
        [DataMember]
        [FieldMap("createDate")]
        private DateTime _date;
        [DataMember]
        [FieldMap("year")]
        private int _year;
        [DataMember]
        [FieldMap("halfYear")]
        private byte _halfYear;
        [DataMember]
        [FieldMap("budget")]
        private byte _budget;
        [DataMember]
        [FieldMap("body")]
        private string _xml;
        /// <summary>
        /// Neither list has DataMember or FieldMap, so both travel only inside the XML body.
        /// </summary>
        private List<Organization> _orgList;
        private List<DrugGroupTemplate> _drugGrpupList;

        #endregion
        #region Properties

        public override object Identifier 
        {
            get { return _id; }
        }
    

        public int? Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }

        public byte HalfYear
        {
            get { return _halfYear; }
            set { _halfYear = value; }
        }

        public byte Budget
        {
            get { return _budget; }
            set { _budget = value; }
        }

        public string Xml
        {
            get { return _xml; }
            set { _xml = value; }
        }

        /// <summary>
        /// Список ЛПУ
        /// </summary>
        public List<Organization> OrgList
        {
            get 
            {
                // Created lazily so callers can Add without a null check; assigning null through
                // the setter only makes the next get create a new empty list.
                if (_orgList == null)
                {
                    _orgList = new List<Organization>();
                }
                return _orgList; 
            }
            set 
            { 
                _orgList = value; 
            }
        }

        public List<DrugGroupTemplate> DrugGrpupList
        {
            get
            {
                if (_drugGrpupList == null)
                {
                    _drugGrpupList = new List<DrugGroupTemplate>();
                }
                return _drugGrpupList;
            }            
        }

        #endregion

        private XmlDocument ToXml()
        {
            XmlDocument newDoc = new XmlDocument();
            XmlElement rootNode = newDoc.CreateElement("root");
            newDoc.AppendChild(rootNode);

            XmlElement organizationsNode = newDoc.CreateElement("organizations");
            rootNode.AppendChild(organizationsNode);
            // Each Organization is written by DataContractSerializer into a memory stream and read
            // back as a string, which becomes the text of an organization element; InnerText
            // escapes the markup, so the body holds serialized XML as text rather than as nested
            // elements.
            foreach (Organization org in OrgList)
            {
                XmlElement organizationNode = newDoc.CreateElement("organization");
                DataContractSerializer ser = new DataContractSerializer(typeof(Organization));
                MemoryStream stream = new MemoryStream();
                StreamReader reader = new StreamReader(stream);
                ser.WriteObject(stream, org);
                // Rewinding is required; without it the reader starts where WriteObject stopped
                // and ReadToEnd returns an empty string.
                stream.Position = 0;
                organizationNode.InnerText = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                organizationsNode.AppendChild(organizationNode);
            }

            XmlElement drugGrpupsNode = newDoc.CreateElement("drugGrpups");
            rootNode.AppendChild(drugGrpupsNode);
            foreach (DrugGroupTemplate drugGrpup in DrugGrpupList)
            {
                XmlElement drugGrpupNode = newDoc.CreateElement("drugGrpup");
                DataContractSerializer ser = new DataContractSerializer(typeof(DrugGroupTemplate));
                MemoryStream stream = new MemoryStream();
                StreamReader reader = new StreamReader(stream);
                ser.WriteObject(stream, drugGrpup);
                stream.Position = 0;
                drugGrpupNode.InnerText = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                drugGrpupsNode.AppendChild(drugGrpupNode);
            }

            // With both lists empty, the result is a root element holding an empty organizations
            // element and an empty drugGrpups element.
            return newDoc;
        }

        public void FromXml()
        {
            // A null body leaves both lists untouched.
            if (_xml == null)
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            // Setting XmlResolver to null before loading keeps the parser from fetching external
            // resources referenced by the body.
            doc.XmlResolver = null;
            doc.InnerXml = _xml;

            // Children other than organizations and drugGrpups are skipped, and items are appended
            // to whatever the lists already hold.
            foreach (XmlNode element in doc.DocumentElement.ChildNodes)
            {
                if (element.Name == "organizations")
                {
                    foreach (XmlNode organization in element.ChildNodes)
                    {
                        MemoryStream stream = new MemoryStream();
                        StreamWriter writer = new StreamWriter(stream);
                        // InnerText returns the unescaped serialized object; it is written to the
                        // stream, flushed so the bytes reach it, and rewound before ReadObject
                        // parses it.
                        writer.Write(organization.InnerText);
                        writer.Flush();
                        DataContractSerializer ser = new DataContractSerializer(typeof(Organization));
                        stream.Position = 0;
                        Organization org = (Organization)ser.ReadObject(stream);
                        OrgList.Add(org);
                        writer.Close();
                        stream.Close();
                    }
                }
                else if (element.Name == "drugGrpups")
                {
                    foreach (XmlNode drugGrpup in element.ChildNodes)
                    {
                        MemoryStream stream = new MemoryStream();
                        StreamWriter writer = new StreamWriter(stream);
                        writer.Write(drugGrpup.InnerText);
                        writer.Flush();
                        DataContractSerializer ser = new DataContractSerializer(typeof(DrugGroupTemplate));
                        stream.Position = 0;
                        DrugGroupTemplate _drugGrpup = (DrugGroupTemplate)ser.ReadObject(stream);
                        DrugGrpupList.Add(_drugGrpup);
                        writer.Close();
                        stream.Close();
                    }
                }
            }
        }

        public void Save()
        {
            // The body is built only while Xml is null; once Xml holds a value, later changes to
            // OrgList or DrugGrpupList are not written unless Xml is first reset to null.
            if (_xml == null)
            {
                _xml = ToXml().InnerXml;
            }
            // A template without an id counts as new and takes the id returned by
            // SaveOrderTemplate; when an id is already set, the return value is ignored.
            if (!_id.HasValue)
            {
                _id = DataProxy.SaveOrderTemplate(this, User.Instance.UserId);
            }
            else
            {
                DataProxy.SaveOrderTemplate(this, User.Instance.UserId);
            }
        }

        #region Odnofaktornie svoistva


        [Field("Источник финансирования")]
        public string BudgetStr
        {
            get 
            {
                // Compares the raw byte with the Budget enum values; any other byte yields the
                // not-set label.
                if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Regional) return "Региональный бюждет";
                else if (_budget == (byte)GALBERIX.DrugBenefit.Entities.Budget.Federal) return "Федеральный бюджет";
                else return "Не задан";
            }
        }



        #endregion
    }

    /// <summary>
    /// One drug group entry of the body; GroupId and PhGroup665Id are nullable, while RegNo is 0
    /// when never set.
    /// </summary>
    [DataContract]
    public class DrugGroupTemplate
    {
        [DataMember]
        public int? GroupId { get; set; }
        [DataMember]
        public int? PhGroup665Id { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public int RegNo { get; set; }
    }
}
