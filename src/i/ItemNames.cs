/*
 * Names of the monitoring grid's rows: the channels of the per-phase block, their items per phase
 * ([phase + 3 * channel]) and the channels of the single-item block. The texts are hidden ones of
 * the string table.
 */
namespace i
{
    static class ItemNames
    {
        public static readonly string[] ChannelNames = Names(990101, 2);
        public static readonly string[] ChannelItemNames = Names(990111, 6);
        public static readonly string[] SingleItemChannelNames = Names(990121, 4);

        private static string[] Names(int first, int count)
        {
            string[] names = new string[count];
            for (int n = 0; n < count; n++) names[n] = LicenseGuard.StringTable.Get(first + n);
            return names;
        }
    }
}
