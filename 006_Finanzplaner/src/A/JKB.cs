using Finanzplaner.Allgemein;

namespace A
{
    // debug mems
    internal static class DebugStoppuhren
    {
        /// <summary>
        /// Shared static stopwatches with empty names, usable anywhere for timing without passing
        /// them around.
        /// </summary>
        public static MultiStopWatch A = new MultiStopWatch("");
        public static MultiStopWatch B = new MultiStopWatch("");
        public static MultiStopWatch C = new MultiStopWatch("");
        public static MultiStopWatch D = new MultiStopWatch("");
    }
}
