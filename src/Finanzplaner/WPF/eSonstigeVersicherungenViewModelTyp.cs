namespace Finanzplaner.WPF
{
  /// <summary>
  /// Alle shows every contract. The other value limits the view to new contracts for the coverage
  /// status.
  /// </summary>
  internal enum eSonstigeVersicherungenViewModelTyp
  {
    Alle,
    VersorgungsstatusNeuVertraege,
    /// <summary>
    /// The case's whole list, without the person filters of the calculators.
    /// </summary>
    StandardRechner
  }
}
