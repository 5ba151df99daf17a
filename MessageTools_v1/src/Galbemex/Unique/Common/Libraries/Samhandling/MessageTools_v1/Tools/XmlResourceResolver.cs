/*
 * Resolves external XML references such as DTDs and schemas to streams embedded as manifest
 * resources in an assembly. The inner resolver turns any reference into a file name next to the
 * assembly's location. GetEntity then looks that name up among the assembly's resource names. The
 * outer XmlSecureResolver limits the inner resolver's calls to the permission set from
 * ResolverPermissions, which holds only unrestricted file IO.
 */
using System;
using System.Net;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Security;
using System.Security.Permissions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    public class XmlResourceResolver: XmlSecureResolver
    {
        /// <summary>
        /// Without an argument, resources come from the assembly that contains this class.
        /// </summary>
        public XmlResourceResolver(): base(new _XmlResourceResolver(Assembly.GetAssembly(typeof(XmlResourceResolver))),
                                           ResolverPermissions)
        {}

        public XmlResourceResolver(Assembly resourceAssembly) : base(
            new _XmlResourceResolver(resourceAssembly), ResolverPermissions)
        { }

        private static PermissionSet ResolverPermissions
        {
            get
            {
                var permissionSet = new PermissionSet(PermissionState.None);
                permissionSet.AddPermission(new FileIOPermission(PermissionState.Unrestricted));
                return permissionSet;
            }
        }

        private class _XmlResourceResolver : XmlResolver
        {
            private readonly string[] _resourceNames;
            private readonly Assembly _assembly;

            public _XmlResourceResolver(Assembly resourceAssembly)
            {
                _assembly = resourceAssembly;
                // Resource names are read once here and searched on every lookup.
                _resourceNames = _assembly.GetManifestResourceNames();
            }

            public override ICredentials Credentials
            {
                set
                {
                    // Setting credentials throws every time, so no caller may assign them.
                    throw new ApplicationException("Credentials are not supported in this version of " +
                                                   this.GetType().Name);
                }
            }


            public override Uri ResolveUri(Uri baseUri, string relativeUri)
            {
                baseUri = new Uri(_assembly.Location);
                Uri uri;
                //Some senders use this misspelling of the uri, so it has to work...
                if (relativeUri.ToUpper() == "-//W3C//DTD XMLSCHEMA 200102//EN")
                {
                    uri = base.ResolveUri(baseUri, "XMLSchema.dtd");
                }
                else
                {
                    uri = base.ResolveUri(baseUri, Path.GetFileName(relativeUri));
                }
                return uri;
            }

            public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
            {
                // role and ofObjectToReturn are ignored; when no resource matches, the bare name
                // is looked up, and GetManifestResourceStream returns null for a name that does
                // not exist.
                var fileName = Path.GetFileName(absoluteUri.LocalPath);
                return GetManifestResourceStream(fileName);
            }

            private Stream GetManifestResourceStream(string name)
            {
                string fullyQualifiedResourceName = CreateFullyQualifiedResourceName(name);
                return _assembly.GetManifestResourceStream(fullyQualifiedResourceName);
            }


            private string CreateFullyQualifiedResourceName(string resourceName)
            {
                // Matching ignores case and accepts the whole name or a suffix preceded by '.', so
                // "Some.Ns.Schemas.a.xsd" matches a.xsd but "Some.Ns.xa.xsd" does not.
                foreach (string existingResource in _resourceNames)
                {
                    // The first resource whose name ends with the whole file name, ignoring case, wins.
                    // Two resources with the same file name in different folders cannot both be
                    // reached.
                    if (string.Equals(existingResource, resourceName, StringComparison.OrdinalIgnoreCase) ||
                        existingResource.EndsWith("." + resourceName, true, null))
                    {
                        return existingResource;
                    }
                }
                //Ressursen finnes ikke i vårt lokale system
                return resourceName;
            }

        }
    }
}
