/*
 * Stand-in for the program's hidden string table. The real table is encoded and is not decoded
 * here: every number gives its own placeholder text "[n]", so texts that the code compares stay
 * distinct, and no plain text takes the place of a hidden one.
 */
namespace LicenseGuard
{
    public static class StringTable
    {
        public static string Get(int n)
        {
            return "[" + n + "]";
        }

        public static string imt(int n)
        {
            return Get(n);
        }
    }
}
