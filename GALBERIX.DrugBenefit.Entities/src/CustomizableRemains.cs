/*
 * Holds one row of a stock remains report. Each row has up to seven grouping levels (0 to 6), each
 * an id and a text. It also has start, input, output and finish quantity/sum pairs, and an
 * optional list of InputOutputView detail rows. Fields carry FieldMap attributes, which bind them
 * to result columns, and DataMember attributes, so a row filled from data can also travel through
 * data-contract serialization. Properties only wrap the fields, with no checks or change tracking,
 * and Identifier is null for every row.
 */
using System;
using System.Collections.Generic;

namespace GALBERIX.DrugBenefit.Entities
{
    using System.Runtime.Serialization;

    [DataContract]
    public class CustomizableRemains : Directory<CustomizableRemains>
    {
        /// <summary>
        /// Level 0 grouping key, typed as Object so it can hold whatever key type the column
        /// yields. Level 0 fields use the one-argument FieldMap, while levels 1 to 6 pass false as
        /// the second argument.
        /// </summary>
        [DataMember]
        [FieldMap("Grouping_ID0")]
        protected Object _groupingId;
        [FieldMap("GroupingText0")]
        [DataMember]
        protected String _groupingText;
        /// <summary>
        /// Levels 1 to 6 repeat the id/text pair of level 0. Each level is a separate field that
        /// stays null unless set, so a row can fill the upper levels and leave deeper ones empty.
        /// </summary>
        [FieldMap("Grouping_ID1", false)]
        [DataMember]
        protected Object _groupingId1;
        [DataMember]
        [FieldMap("GroupingText1", false)]
        protected String _groupingText1;
        [FieldMap("Grouping_ID2", false)]
        [DataMember]
        protected Object _groupingId2;
        [FieldMap("GroupingText2", false)]
        [DataMember]
        protected String _groupingText2;
        [DataMember]
        [FieldMap("Grouping_ID3", false)]
        protected Object _groupingId3;
        [FieldMap("GroupingText3", false)]
        [DataMember]
        protected String _groupingText3;
        [DataMember]
        [FieldMap("Grouping_ID4", false)]
        protected Object _groupingId4;
        [FieldMap("GroupingText4", false)]
        [DataMember]
        protected String _groupingText4;
        [DataMember]
        [FieldMap("Grouping_ID5", false)]
        protected Object _groupingId5;
        [DataMember]
        [FieldMap("GroupingText5", false)]
        protected String _groupingText5;
        [FieldMap("Grouping_ID6", false)]
        [DataMember]
        protected Object _groupingId6;
        [DataMember]
        [FieldMap("GroupingText6", false)]
        protected String _groupingText6;
        /// <summary>
        /// The quantity and sum pairs are Decimal, so fractional quantities and money amounts are
        /// held without binary rounding. As value types, they read 0 rather than null when never
        /// set.
        /// </summary>
        [FieldMap("StartCount")]
        [DataMember]
        protected Decimal _startCount;
        [DataMember]
        [FieldMap("StartSumPrice")]
        protected Decimal _startSumPrice;
        [DataMember]
        [FieldMap("InputCount")]
        protected Decimal _inputCount;
        [FieldMap("InputSumPrice")]
        [DataMember]
        protected Decimal _inputSumPrice;
        [DataMember]
        [FieldMap("OutputCount")]
        protected Decimal _outputCount;
        [FieldMap("OutputSumPrice")]
        [DataMember]
        protected Decimal _outputSumPrice;
        [DataMember]
        [FieldMap("FinishCount")]
        protected Decimal _finishCount;
        [FieldMap("FinishSumPrice")]
        [DataMember]
        protected Decimal _finishSumPrice;
        /// <summary>
        /// Unlike every other field here, Detail has no FieldMap. It is private, so it is reachable
        /// only through the Detail property, and DataMember still sends it with the row. It is null
        /// until a list is assigned.
        /// </summary>
        [DataMember]
        private List<InputOutputView> _detail;

        /// <summary>
        /// Returns null for every row, so rows of this type cannot be told apart by Identifier.
        /// </summary>
        public override object Identifier
        {
            get { return null; }
        }

        /// <summary>
        /// Setters in this class only assign the field; unlike OrganizationTypeName.Name, they do
        /// not set Saved.
        /// </summary>
        public Object GroupingId
        {
            get { return _groupingId; }
            set
            {
                _groupingId = value;
            }
        }
        
        public String GroupingText
        {
            get { return _groupingText; }
            set
            {
                _groupingText = value;
            }
        }

        public Object GroupingId1
        {
            get { return _groupingId1; }
            set
            {
                _groupingId1 = value;
            }
        }

        public String GroupingText1
        {
            get { return _groupingText1; }
            set
            {
                _groupingText1 = value;
            }
        }

        public Object GroupingId2
        {
            get { return _groupingId2; }
            set
            {
                _groupingId2 = value;
            }
        }

        public String GroupingText2
        {
            get { return _groupingText2; }
            set
            {
                _groupingText2 = value;
            }
        }

        public Object GroupingId3
        {
            get { return _groupingId3; }
            set
            {
                _groupingId3 = value;
            }
        }

        public String GroupingText3
        {
            get { return _groupingText3; }
            set
            {
                _groupingText3 = value;
            }
        }

        public Object GroupingId4
        {
            get { return _groupingId4; }
            set
            {
                _groupingId4 = value;
            }
        }

        public String GroupingText4
        {
            get { return _groupingText4; }
            set
            {
                _groupingText4 = value;
            }
        }

        public Object GroupingId5
        {
            get { return _groupingId5; }
            set
            {
                _groupingId5 = value;
            }
        }

        public String GroupingText5
        {
            get { return _groupingText5; }
            set
            {
                _groupingText5 = value;
            }
        }

        public Object GroupingId6
        {
            get { return _groupingId6; }
            set
            {
                _groupingId6 = value;
            }
        }

        public String GroupingText6
        {
            get { return _groupingText6; }
            set
            {
                _groupingText6 = value;
            }
        }
        
        /// <summary>
        /// StartCount has no Field attribute, while the other seven amount properties do; the
        /// FieldMap on _startCount still binds the field to its column.
        /// </summary>
        public Decimal StartCount
        {
            get { return _startCount; }
            set
            {
                _startCount = value;
            }
        }

        /// <summary>
        /// Each Field attribute here repeats the column name given in the matching FieldMap.
        /// </summary>
        [Field("StartSumPrice")]
        public Decimal StartSumPrice
        {
            get { return _startSumPrice; }
            set
            {
                _startSumPrice = value;
            }
        }

        [Field("InputCount")]
        public Decimal InputCount
        {
            get { return _inputCount; }
            set
            {
                _inputCount = value;
            }
        }

        [Field("InputSumPrice")]
        public Decimal InputSumPrice
        {
            get { return _inputSumPrice; }
            set
            {
                _inputSumPrice = value;
            }
        }

        [Field("OutputCount")]
        public Decimal OutputCount
        {
            get { return _outputCount; }
            set
            {
                _outputCount = value;
            }
        }

        [Field("OutputSumPrice")]
        public Decimal OutputSumPrice
        {
            get { return _outputSumPrice; }
            set
            {
                _outputSumPrice = value;
            }
        }

        [Field("FinishCount")]
        public Decimal FinishCount
        {
            get { return _finishCount; }
            set
            {
                _finishCount = value;
            }
        }

        [Field("FinishSumPrice")]
        public Decimal FinishSumPrice
        {
            get { return _finishSumPrice; }
            set
            {
                _finishSumPrice = value;
            }
        }
        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that adds to it changes this
        /// row's detail. Returns null until a list is set.
        /// </summary>
        public List<InputOutputView> Detail
        {
            get { return _detail; }
            set
            {
                _detail = value;
            }
        }
    }
}
