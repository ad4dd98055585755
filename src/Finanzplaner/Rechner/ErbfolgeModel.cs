using System.Collections.Generic;
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Tree node for the chart. list holds only the children shown for the current order.
    /// </summary>
    public class ErbfolgeModelHelper
    {
        public StammbaumPerson Person;
        public List<ErbfolgeModelHelper> list = new List<ErbfolgeModelHelper>();
        public ErbfolgeModelHelper(StammbaumPerson person)
        {
            Person = person;
        }
    }
    public class ErbfolgeModel
    {
        private int rekursion;
        //die liste mit den Kindern inkl Person
        public ErbfolgeModelHelper Liste;

        private Erbfolge erbfolge;

        //die liste mit den zu erstellenden Pfaden
        public List<ErbfolgeModelHelper> _helperListe = new List<ErbfolgeModelHelper>();

        private void rekursive(ErbfolgeModelHelper h)
        {
            // Opens one depth slot per order. rekursive runs for orders 1 to 4 in sequence, with
            // _aktuelleOrdnung already set, so slot _aktuelleOrdnung - 1 is the slot just added.
            _rekursionstiefenListe.Add(0);

            // _maxTiefeTemp counts every person added in this order, not the depth. _maxTiefe
            // keeps the largest count over all orders.
            _maxTiefeTemp = 0;
            _rekursive(h);
            if (_maxTiefe < _maxTiefeTemp) 
            {
                _maxTiefe = _maxTiefeTemp;
            }
        }
        private void _rekursive(ErbfolgeModelHelper h)
        {
            //mit dieser for schleife wird noma durch die liste der kidner gegangen.
            for (int j = 0; j < h.Person.Kinder.Count; j++)
            {
                StammbaumPerson person = erbfolge.getPersonByID(h.Person.Kinder[j]);
                ErbfolgeModelHelper neu = new ErbfolgeModelHelper(person);
                //der akt wert dient um zu sehen ob der wert im graph angezeigt werden soll
                if (person.Ergebnis.Erbordnung >= _aktuelleOrdnung)
                {
                    // The deceased is also a child of his own parents in order 2, so he is left
                    // out here.
                    if (person.ID != erbfolge.Eingaben.ErblasserID)
                    {
                        _maxTiefeTemp++;
                        //das in die liste des models hinzufügen
                        h.list.Add(neu);
                        // rekursion is the depth below the root, 1 for direct children. The
                        // decrement after the call restores it for the next sibling.
                        rekursion++;
                        if (_rekursionstiefenListe[_aktuelleOrdnung - 1] < rekursion)
                        {
                            _rekursionstiefenListe[_aktuelleOrdnung - 1] = rekursion;
                        }
                        //dann rekursiv aufrufen
                        _rekursive(neu);
                        rekursion--;
                    }  
                }
            }
        }

        public int _maxTiefe;
        public int _maxTiefeTemp;
        //die aktuell zu berechnende ordnung
        public int _aktuelleOrdnung;
        //wie viele Ordnungen soll der erbfolge graph anzeigen
        public int _anzahlOrdnungen = 2;
        //wie weit rücken wir die generationen ein pro generation ein
        public double _einrueckungstiefeGenerationen = 0.2;
        //eine liste mit allen der anzahl in der folgenden Generationen
        public List<int> _rekursionstiefenListe = new List<int>();
        //die virtuale breite des planes
        public double VirtualXWidth;

        private void createLists(Erbfolge rechner)
        {
            erbfolge = rechner;
            //Die erste Ordnung wird sofort berechnet
            _aktuelleOrdnung = 1;
            //hollt die person zu der ID des erblassers
            StammbaumPerson person = erbfolge.getPersonByID(erbfolge.Eingaben.ErblasserID);
            //erstellt die erste zeil in der tabelle.
            Liste = new ErbfolgeModelHelper(person);
            //erstellung des Pfades
            rekursive(Liste);

            _helperListe.Add(Liste);
            _aktuelleOrdnung = 2;
            // Orders 2 to 4 hang under a dummy root whose children are the parents, grandparents
            // or great-grandparents. A higher order is only built if the order before it exists.
            if(person.Eltern.Count != 0)
            {
                //erstellung eines dummys
                StammbaumPerson dummy= new StammbaumPerson();
                Liste = new ErbfolgeModelHelper(dummy);
                //kopiert die Eltern in den dummy
                dummy.Kinder = person.Eltern;
                //erstellung des Pfades
                rekursive(Liste);

                _helperListe.Add(Liste);
                _aktuelleOrdnung = 3;
                //und hier ird berechnet ob eine weitere oprdnung vorhanden ist.
                bool ordnung3vorhanden = false;
                dummy = new StammbaumPerson();
                Liste = new ErbfolgeModelHelper(dummy);
                foreach (var person2 in person.Eltern)
                {
                    if (erbfolge.getPersonByID(person2).Eltern.Count != 0)
                    {
                        ordnung3vorhanden = true;
                        dummy.Kinder.AddRange(erbfolge.getPersonByID(person2).Eltern);
                    }
                }
                if (ordnung3vorhanden)
                {
                    //erstellung des Pfades
                    rekursive(Liste);
                    _helperListe.Add(Liste);
                    _aktuelleOrdnung = 4;
                    //wiedee ordnung berechnen
                    bool ordnung4vorhanden = false;
                    dummy = new StammbaumPerson();
                    Liste = new ErbfolgeModelHelper(dummy);
                    foreach (var person3 in person.Eltern)
                    {
                        foreach (var person4 in erbfolge.getPersonByID(person3).Eltern)
                        {
                            StammbaumPerson p = erbfolge.getPersonByID(person4);
                            if (p.Eltern.Count != 0)
                            {
                                ordnung4vorhanden = true;
                                dummy.Kinder.AddRange(p.Eltern);
                            }
                        }
                    }
                    if (ordnung4vorhanden)
                    {
                        //erstellung des Pfades
                        rekursive(Liste);
                        _helperListe.Add(Liste);
                    }
                }
            }
            //und hier die anzahl der ordnungen in den _anzahlOrdnungen speichern
            _anzahlOrdnungen = _helperListe.Count;
            // Width is one unit per order plus indentation. With 2 orders of depth 3 and 2,
            // addWidth = 1 + 2 + 1 = 4 and VirtualXWidth = 2 + 4 * 0.2 = 2.8. An order that shows
            // nobody has depth 0 and so adds -1.
            int addWidth = _anzahlOrdnungen - 1;
            // Index i stays valid because each entry in _helperListe got exactly one slot in
            // _rekursionstiefenListe.
            for (int i = 0; i < _anzahlOrdnungen; i++)
            {
                addWidth = addWidth + _rekursionstiefenListe[i] - 1;
            }
            VirtualXWidth = _anzahlOrdnungen + addWidth * _einrueckungstiefeGenerationen;
        }
        public ErbfolgeModel(Erbfolge rechner)
        {
            createLists(rechner);
        }
    }
}
