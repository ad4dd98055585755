/*
 * Plain print option fields: theme, border and heading layout switches, plus two heading color
 * values that start at -1.
 */
namespace DrawingWrapper
{
    public class DWrapperOptions
    {
        public bool UseBlueTheme;
        public bool DruckBorder;
        public bool DruckUeberschriftGanzeSeite;
        public int DruckUeberschriftHintergrund = -1;
        public int DruckUeberschriftFarbe = -1;
    }
}
