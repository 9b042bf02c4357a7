/*
 * Holds one application's settings, deserialized from XML, which the registry code writes for the
 * application and its file extensions.
 */
using System;

namespace ST
{
    [SerializableAttribute()]
    public class ApplicationInformation
    {
        public String ClientType;
        public String CanonicalName;
        public String ApplicationName;
        public String ApplicationDescription;
        public String ApplicationPath;
        public String ApplicationShortName;
        public FileAssociation[] FileAssociations;
    }
}
