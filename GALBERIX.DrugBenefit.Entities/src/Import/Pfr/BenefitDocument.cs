/*
 * Serializable data contract describing one benefit document. It carries the category code,
 * document type, series, number, issuer, issue and start dates, an optional finish date and an
 * active flag. Every property is marked DataMember, so each one takes part in serialization.
 */
using System;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities.Import.Pfr
{
    [DataContract]
    public class BenefitDocument
    {
        [DataMember]
        public String CategoryCode { get; set; }

        [DataMember]
        public String DocumentTypeName { get; set; }

        [DataMember]
        public String Series { get; set; }

        [DataMember]        
        public String Number { get; set; }

        [DataMember]
        public String Issuer { get; set; }

        [DataMember]
        public DateTime IssueDate { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The only nullable date here: a document may have no finish date, while IssueDate and
        /// StartDate always hold a value.
        /// </summary>
        [DataMember]
        public DateTime? FinishDate { get; set; }

        [DataMember]
        public Boolean Active { get; set; }
    }
}
