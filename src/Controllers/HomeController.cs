/*
 * Fetches identity-provider metadata XML from the URL in the metadataUrl app setting, then edits
 * it for Shibboleth use. It adds a scope extension to the IDPSSODescriptor and drops the root
 * signature and all RoleDescriptor elements. The edited document is returned through
 * XmlActionResult.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using System.Web.Mvc;
using adfsToShibMetadata.Mvc;

namespace adfsToShibMetadata.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            var request = WebRequest.CreateHttp(ConfigurationManager.AppSettings["metadataUrl"]);
            XDocument metadata;
            using (var response = request.GetResponse())
            {
                var stream = response.GetResponseStream();
                metadata = XDocument.Load(stream);
            }

            // New elements reuse the root's default namespace so they match the loaded document's
            // element names.
            XNamespace xmlns = metadata.Root.GetDefaultNamespace();
            XNamespace shibns = "urn:mace:shibboleth:metadata:1.0";
            // Declaring the shibmd prefix on the root makes Scope serialize with that prefix.
            metadata.Root.Add(new XAttribute(XNamespace.Xmlns + "shibmd", shibns));

            var ext = new XElement(xmlns + "Extensions");
            var scope = new XElement(shibns + "Scope", new XAttribute("regexp", "false"), ConfigurationManager.AppSettings["shibScope"]);
            ext.Add(scope);

            // This targets the first IDPSSODescriptor; if the root has none, Element returns null
            // and AddFirst throws.
            metadata.Root.Element(xmlns + "IDPSSODescriptor").AddFirst(ext);

            XNamespace dsns = "http://www.w3.org/2000/09/xmldsig#";
            // The signature is removed because the edits above change the signed content.
            metadata.Root.Elements(dsns + "Signature").Remove();

            var descriptors = metadata.Root.Elements(xmlns + "RoleDescriptor");

            // ToList snapshots the lazy query, since removing elements while enumerating it would
            // change it mid-loop.
            foreach (var descriptor in descriptors.ToList())
            {
                descriptor.Remove();
            }
            
            return new XmlActionResult(metadata);
        }
    }
}
