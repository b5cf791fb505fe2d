/*
 * Writes an XDocument to the HTTP response as XML. The content type defaults to text/xml and
 * indentation is off unless Formatting is changed before execution.
 */
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Web.Mvc;

namespace adfsToShibMetadata.Mvc
{
    public sealed class XmlActionResult : ActionResult
    {
        private readonly  XDocument _document;

        public Formatting Formatting { get; set; }

        public string MimeType { get; set; }

        public XmlActionResult(XDocument document)
        {
            // Rejecting null here lets ExecuteResult write without checking.
            if (document == null)
            {
                throw new System.ArgumentNullException("document");
            }

            this._document = document;
            this.MimeType = "text/xml";
            this.Formatting = Formatting.None;
        }

        public override void ExecuteResult(ControllerContext context)
        {
            // Clearing first discards any buffered output, so the body holds only the document.
            context.HttpContext.Response.Clear();
            context.HttpContext.Response.ContentType = this.MimeType;

            // Disposing the writer at block end flushes the XML into the response stream.
            using (var writer = new XmlTextWriter(context.HttpContext.Response.OutputStream, Encoding.UTF8) { Formatting = this.Formatting })
            {
                this._document.WriteTo(writer);
            }
        }
    }
}
