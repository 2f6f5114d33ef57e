/*
 * Fixed Guid values, one for each kind of organization, created once when the class is first used.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    public class OrganizationType
    {
        /// <summary>
        /// Guid comparison is by value, so any Guid with these digits equals the matching field,
        /// whatever instance holds it.
        /// </summary>
        public static Guid Declarator = new Guid("b6f52cda-630f-406c-9b91-fd7a2dd909a1");
        public static Guid RegisterOrganization = new Guid("e1e50d12-1e74-40d1-bb73-913fac6137c5");
        public static Guid Pharmacy = new Guid("3922d82e-0587-4db7-b632-3db881ae4377");
        public static Guid Lpu = new Guid("3c29bcb3-dede-4f8e-bf55-db1754f36ca3");
        public static Guid Producer = new Guid("b1cb6226-107b-4ed2-b094-55d74121e04c");
        public static Guid Vendor = new Guid("4bcf0f95-7523-4bc8-8559-3a1965eb6cb1");
        public static Guid EducationalInstitution = new Guid("52230b43-6361-42f7-83f6-cfa017b9dc6b");
        public static Guid InsuranceCompany = new Guid("77bcd04f-0971-4498-8c78-dcd505b61f6d");
        public static Guid Warehouse = new Guid("25a7df05-ebf2-4312-96de-e2d4d101831d");
        public static Guid Other = new Guid("d7aee189-b24b-4ade-b079-6e6a3ca3fc66");
    }
}
