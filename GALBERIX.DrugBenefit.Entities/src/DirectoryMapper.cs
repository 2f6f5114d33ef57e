/*
 * Holds two plain data types. Join is an internal descriptor naming an id property, a value
 * property and the type to join with. GroupingResult is a serializable tree node for query results
 * grouped by some key. Each node carries an id, a text, a list of child nodes and eight decimal
 * totals: a count and a sum price for each of the start, input, output and finish stages.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace GALBERIX.DrugBenefit.Entities
{
    internal class Join
    {
        public string IdPropertyName;
        public string ValuePropertyName;
        public Type JoinWithType;
    }

    /// <summary>
    /// Результат выполнения запроса, сгруппированного по определенному признаку
    /// </summary>
    [DataContract]
    public class GroupingResult
    {
        /// <summary>
        /// Typed as object, so any grouping key fits, but the value must be of a type the data
        /// contract serializer can handle.
        /// </summary>
        [DataMember]
        private object _id;
        [DataMember]
        private string _text;
        [DataMember]
        private List<GroupingResult> _list;
        [DataMember]
        protected decimal _startCount;
        [DataMember]
        protected decimal _startSumPrice;
        [DataMember]
        protected decimal _inputCount;
        [DataMember]
        protected decimal _inputSumPrice;
        [DataMember]
        protected decimal _outputCount;
        [DataMember]
        protected decimal _outputSumPrice;
        [DataMember]
        protected decimal _finishCount;
        [DataMember]
        protected decimal _finishSumPrice;

        public object Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Child groups: null unless set through the constructor or this setter, so code walking
        /// the tree must test for null.
        /// </summary>
        public List<GroupingResult> List
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Unlike the other totals, StartCount has no Field attribute.
        /// </summary>
        public decimal StartCount
        {
            get { return _startCount; }
            set { _startCount = value; }
        }

        [Field("StartSumPrice")]
        public decimal StartSumPrice
        {
            get { return _startSumPrice; }
            set { _startSumPrice = value; }
        }

        [Field("InputCount")]
        public decimal InputCount
        {
            get { return _inputCount; }
            set { _inputCount = value; }
        }

        [Field("InputSumPrice")]
        public decimal InputSumPrice
        {
            get { return _inputSumPrice; }
            set { _inputSumPrice = value; }
        }

        [Field("OutputCount")]
        public decimal OutputCount
        {
            get { return _outputCount; }
            set { _outputCount = value; }
        }

        [Field("OutputSumPrice")]
        public decimal OutputSumPrice
        {
            get { return _outputSumPrice; }
            set { _outputSumPrice = value; }
        }

        [Field("FinishCount")]
        public decimal FinishCount
        {
            get { return _finishCount; }
            set { _finishCount = value; }
        }

        [Field("FinishSumPrice")]
        public decimal FinishSumPrice
        {
            get { return _finishSumPrice; }
            set { _finishSumPrice = value; }
        }

        public GroupingResult()
        {
        }

        /// <summary>
        /// Sets only the id, text and children. All eight totals stay zero until their setters are
        /// called.
        /// </summary>
        public GroupingResult(object id, string text, List<GroupingResult> list)
        {
            _id = id;
            _text = text;
            _list = list;
        }
    }
}
