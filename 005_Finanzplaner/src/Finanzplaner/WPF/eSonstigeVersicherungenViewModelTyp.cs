namespace Finanzplaner.WPF
{
  /// <summary>
  /// Alle shows every contract. The other value limits the view to new contracts for the coverage
  /// status.
  /// </summary>
  internal enum eSonstigeVersicherungenViewModelTyp
  {
    Alle,
    VersorgungsstatusNeuVertraege
  }
}
