using System;
using Xunit;

namespace Finanzplaner.Tests
{
    public class VorsorgeartTests
    {
        [Fact]
        public void StoredNumbersOfTheFirstMembersStayAndNewKindsComeAfterThem()
        {
            // Cases store the kind as its number: the original members keep theirs, every kind
            // added for another screen's names comes after the last original member.
            Assert.Equal(0, (int)eVorsorgeart.Undefiniert);
            Assert.Equal(1, (int)eVorsorgeart.BasisRente);
            Assert.Equal(80, (int)eVorsorgeart.SonstigeGeldanlage);
            Assert.Equal(81, (int)eVorsorgeart.PrivateRenteUfa);
            Assert.True(eVorsorgeart.sonstigeLvVersicherung > eVorsorgeart.SonstigeGeldanlage);
        }

        [Fact]
        public void DisplayTextOfAnAddedKindReadsBackAndAnUnknownTextIsRefused()
        {
            string text = VorsorgeartConverter.Convert(eVorsorgeart.PrivateRenteNonUfa);
            Assert.Equal("Private Rente (Non-UFA)", text);
            Assert.Equal(eVorsorgeart.PrivateRenteNonUfa, VorsorgeartConverter.Convert(text));
            Assert.Equal(eVorsorgeart.Investmentfonds, VorsorgeartConverter.Convert("Investmentfonds"));
            Assert.Throws<ArgumentException>(() => VorsorgeartConverter.Convert("Rürup"));
        }

        [Fact]
        public void GroupsOfTheKindsUsedByTheAssetAnalysisAndTheLayers()
        {
            // The asset analysis files investment funds with the money investments; the owner-occupied
            // property and the pensions are not.
            Assert.True(VorsorgeartConverter.isGeldanlage(eVorsorgeart.Investmentfonds));
            Assert.True(VorsorgeartConverter.isGeldanlage(eVorsorgeart.Tagesgeld));
            Assert.False(VorsorgeartConverter.isGeldanlage(eVorsorgeart.Immobilie));
            Assert.False(VorsorgeartConverter.isGeldanlage(eVorsorgeart.RiesterRentePrivat));

            // The extension form the pension calculators call answers like the static form.
            Assert.True(eVorsorgeart.UKasse.isBAV());
            Assert.False(eVorsorgeart.RiesterRentePrivat.isBAV());
            Assert.True(eVorsorgeart.Knappschaft.isGesetzlicheAltersvorsorge());

            // Layer 2 lists the company pensions and both Riester kinds, none of the added kinds.
            Assert.Contains("Riesterrente (privat)", VorsorgeartConverter.EnumItemsSchicht2);
            Assert.Contains("Unterstützungskasse", VorsorgeartConverter.EnumItemsSchicht2);
            Assert.DoesNotContain("Private Rente (UFA)", VorsorgeartConverter.EnumItemsSchicht2);
        }

        [Fact]
        public void VsaListsFileEachContractUnderItsKind()
        {
            // The VSA screen sorts the case's contracts into insurances, liquid assets and
            // pensions by kind; a Riester contract is a pension, not an insurance or an asset.
            var c = new VorsorgeartConverter();
            Assert.Contains(eVorsorgeart.RiesterRentePrivat, c.VorsorgeartenRenten);
            Assert.DoesNotContain(eVorsorgeart.RiesterRentePrivat, c.VorsorgeartenVersicherung);
            Assert.DoesNotContain(eVorsorgeart.RiesterRentePrivat, c.VorsorgeartenVermögen);
            Assert.Contains(eVorsorgeart.PrivateRentenversicherungKW, c.VorsorgeartenVersicherung);
            Assert.Contains(eVorsorgeart.Tagesgeld, c.VorsorgeartenVermögen);
            Assert.True(VorsorgeartConverter.IsLqiuide(eVorsorgeart.Investmentfonds));
            Assert.False(VorsorgeartConverter.IsRente(eVorsorgeart.Immobilie));
        }
    }
}
