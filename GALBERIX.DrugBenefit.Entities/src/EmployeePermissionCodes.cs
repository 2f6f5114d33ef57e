/*
 * Exposes eight fixed GUIDs as public static fields, one per permission, for other code to compare
 * against; the class has no other members and needs no instance.
 */
using System;

namespace GALBERIX.DrugBenefit.Entities
{
    public class EmployeePermissionCodes
    {
        public static Guid AddBenefit = new Guid("501B8868-1DF6-4F33-88E2-19766502E8C3");
        public static Guid RemoveBenefit = new Guid("4A52CD1B-AA20-4C3F-B54A-6EB8EA7ECB76");
        public static Guid PatientPeception = new Guid("55783169-587A-4ECB-B2D7-B2515123B703");
        public static Guid WriteOutPrescription = new Guid("AA01A8E7-06D0-4FC8-8851-DEDFE3A95690");
        public static Guid WriteOutFederalPrescription = new Guid("490A7B35-A72D-4369-88DB-28682C703D14");
        public static Guid Fluorography = new Guid("0F08C438-571C-43EB-B708-DF1BA9CE8C22");
        public static Guid AssurePrescription = new Guid("51E4147B-918D-45D5-9CE4-EC5804A5306C");
        public static Guid ReleasePrescription = new Guid("736572CA-9EA2-46DD-BBFD-FF6CAA38B47F");
    }
}
