/*
 * Static helpers for WPF views: searching the visual tree, closing or finding windows in the
 * application's window list, and keeping the list of recently loaded cases. FindChild and
 * FindVisualChild return the first match in depth-first order. EnumVisual collects every match
 * into one list passed down the recursion. CreateLoadedCases takes its description and customer
 * data from the case currently held in XmlDataWPF.Instance, so the entry reflects whatever case is
 * loaded at call time.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace Finanzplaner.WPF.Common
{
  static class UIHelper
  {
    /// <summary>
    /// Process-wide static value shared by all callers, starting as Normal.
    /// </summary>
    public static SubWindowState SubWinState = SubWindowState.Normal;
    public static bool IsInDesignMode()
    {
      // The designer sets the default of this property's metadata to true, so reading the default
      // tells design time from run time.
      PropertyMetadata propMetadata = DesignerProperties.IsInDesignModeProperty.GetMetadata(typeof(DependencyObject));
      return (bool)propMetadata.DefaultValue;
    }
    /// <summary>
    /// Finds a Child of a given item in the visual tree. 
    /// </summary>
    /// <param name="parent">A direct parent of the queried item.</param>
    /// <typeparam name="T">The type of the queried item.</typeparam>
    /// <returns>The first child item that matches the submitted type parameter. 
    /// If not matching item can be found, null is being returned.</returns>
    public static T FindChild<T>(DependencyObject parent) where T : DependencyObject
    {
      // A null parent yields null rather than an exception from VisualTreeHelper.
      if (parent == null) return null;

      T foundChild = null;

      int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
      for (int i = 0; i < childrenCount; i++)
      {
        var child = VisualTreeHelper.GetChild(parent, i);
        // If the child is not of the request child type child
        if (child as T == null)
        {
          // recursively drill down the tree
          foundChild = FindChild<T>(child);

          // If the child is found, break so we do not overwrite the found child. 
          if (foundChild == null)
            continue;
          else
            break;
        }
        else
        {
          foundChild = (T)child;
          break;
        }

      }
      return foundChild;
    }
    public static childItem FindVisualChild<childItem>(DependencyObject obj)
       where childItem : DependencyObject
    {
      // Unlike FindChild, obj is not checked for null before the children are counted.
      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
      {
        DependencyObject child = VisualTreeHelper.GetChild(obj, i);
        if (child != null)
        {
          if (child is childItem)
          {
            return (childItem)child;
          }
          else
          {
            childItem childOfChild = FindVisualChild<childItem>(child);
            if (childOfChild != null)
            {
              return childOfChild;
            }
          }
        }
      }
      return null;
    }

    public static void ShowWaitingWindow(string stext, bool bProgressVisible, ViewModelBaseGUI vm)
    {
      new IdleAnimation1(stext, true);
    }
    public static void StopWaitingWindow()
    {
    }

    public static void CloseWindowsExcept(eRechner rechner= eRechner.Undefiniert)
    {
      // MainWindow and untitled windows stay open, and any of them that is minimized is brought
      // back maximized. Print settings dialogs are also left open. Every other window is closed.
      foreach (Window w in App.Current.Windows)
      {
        if (w.GetType() == typeof(MainWindow) || w.Title == "")
        {
          if (w.WindowState == WindowState.Minimized) w.WindowState = WindowState.Maximized;
          continue;
        }
        if (w.GetType() == typeof(PrintSettingsDialog))
          continue;
        w.Close();
      }
    }

    public static void CreateLoadedCases(string filename, bool isOnline = false)
    {
      var fe = new GeladenerFall();
      fe.IsOnline = isOnline;
      fe.Dateipfad = filename;
      fe.LetzteÄnderung = File.GetLastWriteTime(filename);
      string sLetzterZugriff = new FileInfo(filename).LastAccessTime.ToString();
      fe.Beschreibung = XmlDataWPF.Instance.Eingaben.Fall.Beschreibung;
      fe.Nachname = XmlDataWPF.Instance.Eingaben.Fall.Kunde.Nachname;
      fe.Vorname = XmlDataWPF.Instance.Eingaben.Fall.Kunde.Vorname;
      fe.PLZ = XmlDataWPF.Instance.Eingaben.Fall.Kunde.Kontaktdaten.Anschrift.PLZ;
      fe.Ort = XmlDataWPF.Instance.Eingaben.Fall.Kunde.Kontaktdaten.Anschrift.Ort;

      List<GeladenerFall> liste = XmlDataWPF.Instance.Einstellungen.Optionen.LetzteFaelle;
      // An existing entry for the same path is moved to the front as is, so the freshly built fe
      // is used only for a new path.
      int index = liste.FindIndex(x => x.Dateipfad == filename);
      if (index != -1)
      {
        GeladenerFall tmp = liste[index];
        liste.RemoveAt(index);
        liste.Insert(0, tmp);
      }
      else
        liste.Insert(0, fe);

      // With 22 entries lCount is 21, so RemoveRange(20, 2) trims the list to 20. With 21 entries
      // lCount is 20, which is not greater than lMax, so nothing is removed.
      int lCount = liste.Count - 1;
      int lMax = 20;
      if (lCount > lMax)
      {
        liste.RemoveRange(lMax, (lCount - lMax) + 1);
      }
    }

    public static bool IsRechnerRunning(eRechner value, bool close = false)
    {
      bool isRunning = false;
      // Only SubWindow instances with a non-empty title and a matching ActualRechner count. With
      // close set, every match is closed, not just the first. An exception for one window is
      // swallowed so the loop moves on to the rest.
      foreach (Window w in Application.Current.Windows)
      {
        try
        {
          if (w == null)
            continue;
          if (w is SubWindow)
          {
            if ((w as SubWindow).Title == "")
              continue;
            if ((w as SubWindow).ActualRechner != value)
              continue;

            isRunning = true;
            if (close)
              w.Close();
          }

        }
        catch
        {
        }
      }
      return isRunning;
    }

    public static void CreateCrash()
    {
      // Dividing by the zero local throws DivideByZeroException at run time, so the method never
      // returns normally.
      int j = 0;
      var tmp = 1 / j;

    }
    /// <summary>
    /// Walks the tree depth-first and adds each match before descending into it, so parents precede
    /// their children in the list. Only FrameworkElement children are examined or descended into.
    /// </summary>
    public static List<T> EnumVisual<T>(FrameworkElement myVisual, List<T> foundChilds = null) where T : DependencyObject
    {
      T foundChild = null;

      if (foundChilds == null)
        foundChilds = new List<T>();


      for (int i = 0; i < VisualTreeHelper.GetChildrenCount(myVisual); i++)
      {
        // Retrieve child visual at specified index value.
        if (VisualTreeHelper.GetChild(myVisual, i) is FrameworkElement)
        {
          var childVisual = (FrameworkElement)VisualTreeHelper.GetChild(myVisual, i);
          if (childVisual as T != null)
          {
            foundChild = childVisual as T;
            foundChilds.Add(foundChild);
          }

          // Enumerate children of the child visual object.
          EnumVisual<T>(childVisual, foundChilds);

        }

      }
      return foundChilds;
    }


    public static void SaveExcel(string name, Action action)
    {
      // The action runs on the calling thread and returns only after it completes.
      action(); //damit immer synchroner modus wg pdf generierung am ende
    }

  }
}
