/*
 * The plainest diagnostic log: one formatted line under a category, written to the debug trace
 * listeners (none are attached by default).
 */
using System.Diagnostics;

namespace Diagnostics2
{
    public static class DiagnosticLog
    {
        public static void gnx(string category, string format, params object[] args)
        {
            Debug.WriteLine(string.Format(format, args), category);
        }
    }
}
