/*
 * Three identifier–text pairs that differ only in the identifier type: a nullable int for Ref, a
 * byte for ByteRef and a nullable Guid for GuidRef. Both values are set once in the constructor
 * and exposed through read-only properties.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    public class Ref
    {
        private int? _id;
        private string _value;
        public int? Id
        {
            get { return _id; }
        }
        public string Value
        {
            get { return _value; }
        }
       
        /// <summary>
        /// Arguments are stored as given, without checks, so a null id or value stays null.
        /// </summary>
        public Ref(int? id, string value)
        {
            _id = id;
            _value = value;
        }
    }


    public class ByteRef
    {
        private Byte _id;
        private string _value;
        public Byte Id
        {
            get { return _id; }
        }

        public string Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Ids are limited to the byte range 0–255 and cannot be null.
        /// </summary>
        public ByteRef(Byte id, string value)
        {
            _id = id;
            _value = value;
        }
    }
    public class GuidRef
    {
        private Guid? _id;
        private string _value;
        public Guid? Id
        {
            get { return _id; }
        }
        public string Value
        {
            get { return _value; }
        }
       
        public GuidRef(Guid? id, string value)
        {
            _id = id;
            _value = value;
        }
    }
}
