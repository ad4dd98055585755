// Lets the unit tests (tests/Finanzplaner.Tests) reach the internal payroll core (A.KJB, A.LJB).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Finanzplaner.Tests")]
