/*
 * Keeps one shared list of news entries and fills it from XML news files shipped in the program's
 * News folder. Load creates the per-user news folder under the application data directory.
 * GetFiles then copies the PNG and JPG images and the XML files there and turns each XML file into
 * an entry. The read flags stored by NewsReaderWriter are matched onto those entries by file name,
 * and the list is sorted newest first and written back. Each entry carries one command that flips
 * its own read flag and one that marks every entry in the shared list as read.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Documents;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Common;
public sealed class NewsObject
{
    public NewsObject()
    {
    }
    private static NewsObject _Instance;

    /// <summary>
    /// Created on first access together with an empty News list, so Liste is not null unless a
    /// caller sets it to null.
    /// </summary>
    public static NewsObject Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = new NewsObject();
                _Instance.Liste = new News();
            }
            return _Instance;
        }
    }
    public News Liste { get; set; }

    #region CUSTOMER
    /// <summary>
    /// Built anew on every access from XmlFiles.AppDataDir; it ends with a backslash, so file names
    /// are appended directly.
    /// </summary>
    public static string Dir
    {
        get
        {
            XmlFiles f = new XmlFiles(false);
            return f.AppDataDir + @"\News\";
        }
    }
    #endregion

    public static int GetUngelesen()
    {
        return Instance.Liste.GetUngelesen();
    }

    public static NewsEintrag GetEintrag(string s, bool gelesen = false)
    {
        NewsEintrag ne = new NewsEintrag();
        FlowDocument f = FpFlowDocument.LoadFlowDocumentFromFile(s);
        FileInfo fi = new FileInfo(s);

        ne.Filename = fi.Name;
        try
        {

            // The date is read from characters 5 to 12 of the file name as yyyyMMdd. A name that
            // is too short or holds no valid date throws here, and the entry falls back to the
            // smallest DateTime, which NewsComparer places last.
            string ds = ne.Filename.Substring(4, 8);
            ne.Datum = DateTime.ParseExact(ds, @"yyyyMMdd", new CultureInfo(@"de-DE", true), DateTimeStyles.None);
        }
        catch (Exception)
        {
            ne.Datum = new DateTime(1, 1, 1);
        }

        ne.Text = FpFlowDocument.ExploreFlowDocument(f);
        ne.Flowdoc = f;
        ne.Gelesen = gelesen;
        ne.IsReadedCommand = new DelegateCommand(a => ne.Gelesen = !ne.Gelesen);
        // Acts on the whole shared list, not just on this entry.
        ne.IsAllReadedCommand = new DelegateCommand(a =>
        {
            for (int i = 0; i < Instance.Liste.AllNews.Count; i++)
            {
                Instance.Liste.AllNews[i].Gelesen = true;
            }
        });

        return ne;
    }

    public static void Load()
    {
        if (!Directory.Exists(Dir))
        {
            DirectoryInfo di = Directory.CreateDirectory(Dir);
        }
        if (Instance.Liste == null)
            Instance.Liste = new News();

        GetFiles();

        News n = new News();
        NewsReaderWriter nrw = new NewsReaderWriter();
        nrw.ReadNews(n);
        // Saved flags are copied only to entries whose file name matches. Saved entries without a
        // matching file are dropped, since SaveNews writes back only Instance.Liste.
        for (int i = 0; i < n.AllNews.Count; i++)
        {
            NewsEintrag ne = Instance.Liste.AllNews.Find(s => s.Filename == n.AllNews[i].Filename);
            if (ne != null)
                ne.Gelesen = n.AllNews[i].Gelesen;
        }

        Instance.Liste.AllNews.Sort(new NewsComparer());

        SaveNews();
    }
    private static void LoadNews()
    {
    }
    public static void SaveNews()
    {
        if (!Directory.Exists(Dir))
        {
            DirectoryInfo di = Directory.CreateDirectory(Dir);
        }

        NewsReaderWriter nrw = new NewsReaderWriter();
        // Write errors are swallowed, so a failed save leaves no trace.
        try
        {
            nrw.WriteNews(NewsObject.Instance.Liste);
        }
        catch
        { }
    }
    bool overrideFiles = true;

    /// <summary>
    /// A file is copied unless a file of the same name and length is already in Dir. An error on
    /// one file is swallowed so the remaining files still copy.
    /// </summary>
    static void CopyImages(string base_dir, string ext)
    {
        string[] files = Directory.GetFiles(base_dir, ext);
        foreach (string file in files)
        {
            try
            {
                FileInfo fi = new FileInfo(file);
                string fn = fi.Name;
                string udir = Dir + fn;
                bool copy = true;
                if (File.Exists(udir))
                {
                    FileInfo fi2 = new FileInfo(udir);
                    if (fi2.Length == fi.Length)
                        copy = false;
                }
                if (copy)
                {
                    FileInfo ufi = fi.CopyTo(udir, Instance.overrideFiles);
                }
            }
            catch
            { }
        }
    }
    public static void WriteDownloadData()
    {
    }
    public static void GetFiles()
    {
        string sub_news = AppDomain.CurrentDomain.BaseDirectory + "News";
        if (!Directory.Exists(sub_news))
            return;
        CopyImages(sub_news, "*.png");
        CopyImages(sub_news, "*.jpg");

        // Every XML file adds a new entry on each call, with no check for one already in the list.
        foreach (string file in Directory.GetFiles(sub_news, "*.xml"))
        {
            try
            {
                NewsEintrag ne = GetEintrag(file, false);
                XmlFiles f = new XmlFiles(false);
                string fn = Dir + ne.Filename;

                NewsObject.Instance.Liste.AllNews.Add(ne);

                File.Copy(file, fn, Instance.overrideFiles);
                ne.Filename = ne.Filename;
            }
            catch
            { }
        }

        Instance.Liste.AllNews.Sort(new NewsComparer());
    }
}
public sealed class NewsComparer : IComparer<NewsEintrag>
{
    #region IComparer<NewsEintrag> Members

    /// <summary>
    /// The arguments are swapped in DateTime.Compare, so later dates sort first.
    /// </summary>
    public int Compare(NewsEintrag x, NewsEintrag y)
    {
        NewsEintrag ne1 = x;
        NewsEintrag ne2 = y;
        return DateTime.Compare(ne2.Datum, ne1.Datum);
    }

    #endregion
}
