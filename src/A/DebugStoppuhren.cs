/*
 * Holds four shared MultiStopWatch instances as public static fields, each created with an empty
 * string and reachable from anywhere.
 */
using Finanzplaner.Allgemein;

namespace A
{
    // debug mems
    internal static class DebugStoppuhren
    {
        public static MultiStopWatch Stoppuhr1 = new MultiStopWatch("");
        public static MultiStopWatch Stoppuhr2 = new MultiStopWatch("");
        public static MultiStopWatch Stoppuhr3 = new MultiStopWatch("");
        public static MultiStopWatch Stoppuhr4 = new MultiStopWatch("");
    }
}
