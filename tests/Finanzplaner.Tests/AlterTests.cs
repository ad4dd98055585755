using System;
using Xunit;

namespace Finanzplaner.Tests
{
    public class AlterTests
    {
        [Fact]
        public void AgeAtForecastDateChangesOnTheBirthday()
        {
            DateTime geburt = new DateTime(1980, 3, 15);

            // The day before the 40th birthday, a full year is not yet reached without the end day.
            AlterErgebnis vorher = AlterErgebnis.Erstelle(geburt, new DateTime(2020, 3, 13), true);
            Assert.Equal(39, vorher.Jahre);
            Assert.Equal(11, vorher.Monate);

            // With the end day counted (brutto), the year of life is completed at the end of 14.03.
            Assert.Equal(40, AlterErgebnis.Erstelle(geburt, new DateTime(2020, 3, 14), true).Jahre);
            Assert.Equal(39, AlterErgebnis.Erstelle(geburt, new DateTime(2020, 3, 14), false).Jahre);

            AlterErgebnis amGeburtstag = AlterErgebnis.Erstelle(geburt, new DateTime(2020, 3, 15), false);
            Assert.Equal(40, amGeburtstag.Jahre);
            Assert.Equal(0, amGeburtstag.Monate);
            Assert.Equal(480, amGeburtstag.MonateGesamt);
        }

        [Fact]
        public void MonthEndsAndLeapDaysCountAsCompletedMonths()
        {
            // Born on the 31st: the 30th of a shorter month completes the month.
            Assert.Equal(1, Alter.Erstelle(new DateTime(2021, 3, 31), new DateTime(2021, 4, 30), false).MonateGesamt);
            Assert.Equal(0, Alter.Erstelle(new DateTime(2021, 3, 31), new DateTime(2021, 4, 29), false).MonateGesamt);
            // Born on 29 February: in a common year the 28th completes the year.
            Assert.Equal(1, Alter.Erstelle(new DateTime(2020, 2, 29), new DateTime(2021, 2, 28), false).Jahre);
            // A payment period January to December is twelve months.
            Assert.Equal(12, AlterErgebnis.Erstelle(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), true).MonateGesamt);
        }

        [Fact]
        public void YearsAndMonthsAreSetAndShownAsParts()
        {
            Alter alter = new Alter();
            alter.Jahre = 5;
            alter.Monate = 3;
            Assert.Equal(63, alter.MonateGesamt);
            Assert.Equal("5 Jahren und 3 Monaten", alter.ToString(AlterFormate.JahrenundMonaten));
            Assert.Equal("5 J. 3 M.", alter.ToShortString());
            Assert.Equal("67 J.", new Alter(67).ToShortString(true));
            Assert.Equal(new AlterErgebnis(1, 6), AlterErgebnis.Differenz(new AlterErgebnis(67, 0), new AlterErgebnis(65, 6)));
            Assert.True(new AlterErgebnis(new Alter(0)) == AlterErgebnis.MinAlter);
        }
    }
}
