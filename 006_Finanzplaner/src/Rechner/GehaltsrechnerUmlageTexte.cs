namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Texte des Hinweisdialogs zur Insolvenzgeldumlage (U3) im Gehaltsrechner. Der Dialog
    /// (childInsolvenzgeldumlageViewModel.Texte) liest noch keinen Text; die Klasse trägt daher
    /// nur den Namen, unter dem er sie hält.
    /// </summary>
    public sealed class GehaltsrechnerUmlageTexte
    {
    }
}
