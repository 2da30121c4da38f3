/*
 * Translation lookup. Its tables are hidden text as well, so the stand-in returns the key.
 */
namespace Norvavan.Tools
{
    public class Language
    {
        private static readonly Language instance = new Language();

        public static Language getInstance()
        {
            return instance;
        }

        public string GetString(string key)
        {
            return key;
        }
    }
}
