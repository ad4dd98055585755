/*
 * Wraps an XmlWriter and repeats every write call on a second, indented XmlTextWriter that writes
 * into an in-memory StringWriter. This makes the XML sent to the wrapped writer readable
 * afterwards as text through Xml. Each write override calls the wrapped writer first and then the
 * copy, with identical arguments. WriteState and LookupPrefix answer from the wrapped writer
 * alone. Flush and Close reach both writers.
 */
namespace Finanzplaner.Schnittstellen
{
    using System.IO;
    using System.Xml;

    public class XmlWriterSpy : XmlWriter
    {
        /// <summary>
        /// The real destination; its state alone answers WriteState and LookupPrefix.
        /// </summary>
        private readonly XmlWriter _implementation;
        /// <summary>
        /// Receives the same calls as _implementation but keeps its own writer state, so its text
        /// can differ in layout from the real output.
        /// </summary>
        private readonly XmlTextWriter _copyWriter;
        /// <summary>
        /// Holds the mirrored text; it is created in the constructor and never reassigned.
        /// </summary>
        private readonly StringWriter _copyText;

        public XmlWriterSpy(XmlWriter implementation)
        {
            this._implementation = implementation;
            _copyText = new StringWriter();
            _copyWriter = new XmlTextWriter(_copyText);
            // Indentation is set only on the copy, so Xml can contain whitespace that the wrapped
            // writer's output lacks.
            _copyWriter.Formatting = Formatting.Indented;
        }

        public override void Flush()
        {
            this._implementation.Flush();
            _copyWriter.Flush();
            _copyText.Flush();
        }

        /// <summary>
        /// Returns whatever the copy writer has handed to the StringWriter so far; calling Flush
        /// first pushes out pending output.
        /// </summary>
        public string Xml => _copyText?.ToString();

        public override void Close()
        {
            // Closing the XmlTextWriter also closes the StringWriter beneath it.
            this._implementation.Close();
            _copyWriter.Close();
        }

        public override string LookupPrefix(string ns) => this._implementation.LookupPrefix(ns);
        public override void WriteBase64(byte[] buffer, int index, int count)
        {
            // If the wrapped writer throws, the copy is never called, so Xml lacks that step
            // rather than holding content the real output does not have.
            this._implementation.WriteBase64(buffer, index, count);
            _copyWriter.WriteBase64(buffer, index, count);
        }

        public override void WriteCData(string text)
        {
            this._implementation.WriteCData(text);
            _copyWriter.WriteCData(text);
        }

        public override void WriteCharEntity(char ch)
        {
            this._implementation.WriteCharEntity(ch);
            _copyWriter.WriteCharEntity(ch);
        }

        public override void WriteChars(char[] buffer, int index, int count)
        {
            this._implementation.WriteChars(buffer, index, count);
            _copyWriter.WriteChars(buffer, index, count);
        }

        public override void WriteComment(string text)
        {
            this._implementation.WriteComment(text);
            _copyWriter.WriteComment(text);
        }

        public override void WriteDocType(string name, string pubid, string sysid, string subset)
        {
            this._implementation.WriteDocType(name, pubid, sysid, subset);
            _copyWriter.WriteDocType(name, pubid, sysid, subset);
        }

        public override void WriteEndAttribute()
        {
            this._implementation.WriteEndAttribute();
            _copyWriter.WriteEndAttribute();
        }

        public override void WriteEndDocument()
        {
            this._implementation.WriteEndDocument();
            // Each writer closes its own still-open elements here.
            _copyWriter.WriteEndDocument();
        }

        public override void WriteEndElement()
        {
            this._implementation.WriteEndElement();
            _copyWriter.WriteEndElement();
        }

        public override void WriteEntityRef(string name)
        {
            this._implementation.WriteEntityRef(name);
            _copyWriter.WriteEntityRef(name);
        }

        public override void WriteFullEndElement()
        {
            this._implementation.WriteFullEndElement();
            _copyWriter.WriteFullEndElement();
        }

        public override void WriteProcessingInstruction(string name, string text)
        {
            this._implementation.WriteProcessingInstruction(name, text);
            _copyWriter.WriteProcessingInstruction(name, text);
        }

        public override void WriteRaw(string data)
        {
            this._implementation.WriteRaw(data);
            _copyWriter.WriteRaw(data);
        }

        public override void WriteRaw(char[] buffer, int index, int count)
        {
            this._implementation.WriteRaw(buffer, index, count);
            _copyWriter.WriteRaw(buffer, index, count);
        }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            this._implementation.WriteStartAttribute(prefix, localName, ns);
            // Attribute calls must pair with WriteEndAttribute on both writers, since each writer
            // tracks its attribute state separately.
            _copyWriter.WriteStartAttribute(prefix, localName, ns);
        }

        public override void WriteStartDocument(bool standalone)
        {
            this._implementation.WriteStartDocument(standalone);
            _copyWriter.WriteStartDocument(standalone);
        }

        public override void WriteStartDocument()
        {
            this._implementation.WriteStartDocument();
            _copyWriter.WriteStartDocument();
        }

        public override void WriteStartElement(string prefix, string localName, string ns)
        {
            this._implementation.WriteStartElement(prefix, localName, ns);
            _copyWriter.WriteStartElement(prefix, localName, ns);
        }

        /// <summary>
        /// Only the wrapped writer's state is reported, so a call rejected by the copy writer shows
        /// up as an exception from that call, not in WriteState.
        /// </summary>
        public override WriteState WriteState => this._implementation.WriteState;

        public override void WriteString(string text)
        {
            this._implementation.WriteString(text);
            _copyWriter.WriteString(text);
        }

        public override void WriteSurrogateCharEntity(char lowChar, char highChar)
        {
            this._implementation.WriteSurrogateCharEntity(lowChar, highChar);
            // The arguments keep their lowChar, highChar order for both writers.
            _copyWriter.WriteSurrogateCharEntity(lowChar, highChar);
        }

        public override void WriteWhitespace(string ws)
        {
            this._implementation.WriteWhitespace(ws);
            _copyWriter.WriteWhitespace(ws);
        }
    }

}
