/*
 * Holds fixed Guid keys for the postal, legal and registration address kinds, for comparison
 * against stored address type ids.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    public class AddressType
    {
        public AddressType() { }

        public static Guid Postal = new Guid("80a207eb-fbc5-4777-a253-a85ae303598f");
        public static Guid Legal = new Guid("33a7c92d-ccb4-47d9-aac0-e750ab0aa4b0");
        public static Guid Registration = new Guid("4f92c0c3-3e12-4a83-9029-6a4519d7edc3");
    }
}
