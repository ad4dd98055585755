using System;
using Finanzplaner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class FalldateiTexteTests
    {
        [Fact]
        public void OldCaseTextsConvertBackAndUnknownTextsAreRefused()
        {
            // An older case file stores these choices as their display text.
            Assert.Equal(eSchulabschluss.Abitur, SchulabschlussConverter.Convert("Abitur"));
            Assert.Equal(eAusbildung.Meister, AusbildungConverter.Convert("Meister"));
            Assert.Equal(eLVAnalyseRentenTyp.Zeitrente, LVAnalyseRentenTypConverter.Convert("Zeitrente"));
            Assert.Equal(eAbschreibungsart.degressiv, AbschreibungsartConverter.Convert("degressiv 5 % (Neubau)"));
            Assert.Equal(eOptimierungSteuervorschrift.Nettolohnversteuerung, OptimierungSteuervorschriftConverter.Convert("Nettolohnversteuerung"));

            // The update of an old case relies on an unknown or empty text throwing, so that the
            // value of the new model stays.
            Assert.ThrowsAny<Exception>(() => OptimierungSteuervorschriftConverter.Convert(""));
            Assert.ThrowsAny<Exception>(() => SchulabschlussConverter.Convert("Meisterschule"));
        }
    }
}
