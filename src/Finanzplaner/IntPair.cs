/*
 * Holds two integers, IntX and IntY, as public fields on a view-model base class.
 */
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public sealed class IntPair : ViewModelBase
    {
        public int IntX;
        public int IntY;
        public IntPair(int x, int y)
        {
            IntX = x; IntY = y;
        }
    }
}
