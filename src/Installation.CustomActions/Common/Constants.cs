/*
 * Defines the product version table name as a compile-time constant.
 */
namespace Installation.Common
{
    public static class Constants
    {
        public const string ProductVersionTableName = "ProductVersion";
    }
}
