using Finanzplaner.ViewModel;
using System;
using System.Globalization;

namespace Finanzplaner.Data
{
    public abstract class XmlObject : ViewModelBase
    {
        /// <summary>
        /// Shared by every subclass, so numbers and dates are parsed and written in German format
        /// regardless of the machine's culture, e.g. 1234.5 appears as "1234,5".
        /// </summary>
        protected static IFormatProvider _formatProvider = new CultureInfo("de-DE");
        /// <summary>
        /// Subclasses load their own fields from the reader.
        /// </summary>
        public abstract void UpdateFromXmlParser(MyXmlReader reader, bool setAllTrueIfEmpty);

        public XmlObject()
        {
        }

        /// <summary>
        /// Writes the main fields of this object to the writer. The caller must
        /// write element name.
        /// </summary>
        /// <param name="writer"></param>
        public virtual void WriteToXmlWriter(MyXmlWriter writer)
        {

        }

        /// <summary>
        /// Convenient function to guard exceptions thrown inside the action.
        /// </summary>
        public void Try(Action a)
        {
            // Any exception from the action is swallowed, so callers get no signal that it failed.
            try
            {
                a();
            }
            catch (Exception)
            {
            }
        }

        public abstract object GetInnerObjectType();

        public abstract void SetInnerObject(object o);

        public abstract object GetInnerObject();
    }
}
