// The reports name the household role (eZuordnung: Kunde, Partner, Beide, keine …) "Assignment";
// it is the type of Fall.Zuordnungen.EinzelrechnerZuordnung, which they pass on. keine stands for
// "no person" (no "(Kunde)"/"(Partner)" suffix in headlines).
global using Assignment = Finanzplaner.eZuordnung;
