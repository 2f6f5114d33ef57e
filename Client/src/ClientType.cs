/*
 * Client kinds stored as short values; Pharmacy is 0, so it is the enum's default value.
 */
namespace Client
{
    public enum ClientType : short
    {
        Admin = 3,
        Lpu = 2,
        Pharmacy = 0,
        Warehouse = 1
    }
}
