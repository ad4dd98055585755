namespace Finanzplaner.Schnittstellen.Middleware
{
    /// <summary>
    /// Übersetzt die Progression eines Unfallvertrags der Middleware (Prozentzahl des Tarifs,
    /// z. B. 225 für 225 %) in die Progressionsvariante des Falls.
    /// </summary>
    internal static class UnfallProgressionConverter
    {
        /// <summary>
        /// 0 oder weniger heißt keine Progression; eine Prozentzahl ohne eigene Variante wird
        /// <see cref="eUnfallProgression.selbst_definiert"/>.
        /// </summary>
        public static eUnfallProgression Convert(int progressionProzent)
        {
            if (progressionProzent <= 0)
                return eUnfallProgression.keine;

            switch (progressionProzent)
            {
                case 200: return eUnfallProgression.Variante200;
                case 225: return eUnfallProgression.Variante225;
                case 300: return eUnfallProgression.Variante300;
                case 350: return eUnfallProgression.Variante350;
                case 400: return eUnfallProgression.Variante400;
                case 500: return eUnfallProgression.Variante500;
                case 540: return eUnfallProgression.Variante540;
                case 650: return eUnfallProgression.Variante650;
                case 1000: return eUnfallProgression.Variante1000;
                default: return eUnfallProgression.selbst_definiert;
            }
        }
    }
}
