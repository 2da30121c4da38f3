using System.Collections.Generic;

namespace at
{
    /// <summary>
    /// Event log queue of one relay channel.
    /// </summary>
    class EventQueue : Queue<string>
    {
    }
}
