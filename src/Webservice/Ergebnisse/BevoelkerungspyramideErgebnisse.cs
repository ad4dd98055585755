using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Transfer copy of the population pyramid: the people per single age 0 to 99 (in thousands)
    /// of the year shown and of the fixed comparison year, and the two age bounds (the charts and
    /// their display switches are not carried over).
    /// </summary>
    [Serializable]
    public class BevoelkerungspyramideErgebnisse
    {
        public int Jahr;
        public List<double> WerteMänner;
        public List<double> WerteFrauen;
        public List<double> WerteMännerFixiert;
        public List<double> WerteFrauenFixiert;
        public int AltersGrenzlinieA;
        public int AltersGrenzlinieB;

        public BevoelkerungspyramideErgebnisse()
        {
            WerteMänner = new List<double>();
            WerteFrauen = new List<double>();
            WerteMännerFixiert = new List<double>();
            WerteFrauenFixiert = new List<double>();
        }

        /// <summary>
        /// Copies the pyramid of f (which must not be null) into new lists, so later runs of the
        /// engine do not change this copy.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.BevoelkerungspyramideErgebnisse f)
        {
            Finanzplaner.WPF.Rechner.BevoelkerungsPyramideChartModel p = f.ChartPyramide ?? new Finanzplaner.WPF.Rechner.BevoelkerungsPyramideChartModel();
            Jahr = p.Jahr;
            WerteMänner = new List<double>(p.WerteMänner ?? new List<double>());
            WerteFrauen = new List<double>(p.WerteFrauen ?? new List<double>());
            WerteMännerFixiert = new List<double>(p.WerteMännerFixiert ?? new List<double>());
            WerteFrauenFixiert = new List<double>(p.WerteFrauenFixiert ?? new List<double>());
            AltersGrenzlinieA = p.AltersGrenzlinieA;
            AltersGrenzlinieB = p.AltersGrenzlinieB;
        }
    }
}
