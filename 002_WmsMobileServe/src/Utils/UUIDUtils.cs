/*
 * Makes new GUID strings of 32 lowercase hex digits with the hyphens removed.
 */
namespace WmsMobileServe.Utils
{
    public class UUIDUtils
    {
        public static string GetNewUUID2() => Guid.NewGuid().ToString().Replace("-", "");
    }
}
