// Lets the unit tests (tests/Finanzplaner.Tests) reach the internal payroll core (A.GehaltsrechnungIntern, A.GehaltsrechnungEingabenIntern).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Finanzplaner.Tests")]
