/*
 * The two relay channels of the relay control tab. Load takes the device's six words (order,
 * position and access status of relay 1, then relay 2); IsShown() is false while a changed state
 * has not been shown yet, MarkShown() marks it shown.
 */
using System.Linq;

namespace RelayConfig
{
    class RelayPair
    {
        public RelayChannel Relay1 = new RelayChannel(1);
        public RelayChannel Relay2 = new RelayChannel(2);
        private int[] last;
        private bool shown;

        public void Load(int[] words)
        {
            if (last == null || !last.SequenceEqual(words)) shown = false;
            last = words;
            Relay1.LoadStatus(words.Take(3).ToArray());
            Relay2.LoadStatus(words.Skip(3).ToArray());
        }

        public bool IsShown()
        {
            return shown;
        }

        public void MarkShown()
        {
            shown = true;
        }
    }
}
